/*
 * Scans every cell of the cluster grid, one z layer at a time, reporting progress after each
 * layer. It rewrites border cells whose material looks transparent to the opening cluster id in
 * place. Cells that are not borders, or that have no material entry, keep their cluster.
 */
using Eltador.Cad.ExportedWorld;
using Eltador.Cad.Materials;
using Eltador.Integration.Extensions;

using GlmSharp;

using System.Collections.Immutable;


namespace Eltador.BuildingPerformance.RoomDetection;

public static class OpeningDetector {
    private const ushort OpeningClusterId = ClusterId.Opening;

    public static void MarkOpenings(ClusterWorld clusters, ImmutableDictionary<ivec3, Material> materials,
        IProgress<double>? progress = null) {
        using var _ = PerfSession.Global?.StartTrace();

        var size = clusters.Grid.Bounds.Size;

        for (var z = 0; z < size.z; z++) {
            progress?.ReportStep(z, size.z);
            for (var y = 0; y < size.y; y++)
                for (var x = 0; x < size.x; x++) {
                    // The grid cell is taken by reference so that the assignment below changes the
                    // grid itself.
                    ref var c = ref clusters.Grid[x, y, z];
                    if (c.IsBorder && materials.TryGetValue(new ivec3(x, y, z), out var material) &&
                        MaterialIsLikelyOpening(material))
                        c = OpeningClusterId;
                }
        }
    }

    private static bool MaterialIsLikelyOpening(Material material) {
        // Glass always counts as an opening. A default material counts only if it has alpha
        // transparency with opacity below 0.9, so 0.5 qualifies and 0.95 does not.
        return material is GlassMaterial || material is DefaultMaterial
        {
            Transparency: AlphaTransparencySettings { Opacity: < 0.9 }
        };
    }
}
