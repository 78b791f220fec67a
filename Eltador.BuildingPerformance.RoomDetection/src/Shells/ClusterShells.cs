using Eltador.BuildingPerformance.RoomDetection.Common;
using Eltador.BuildingPerformance.RoomDetection.Walls;
using Eltador.Integration.Extensions;
using GlmSharp;
using System.Collections.Immutable;
using System.Runtime.InteropServices;

namespace Eltador.BuildingPerformance.RoomDetection.Shells;

public static class ClusterShells
{
    /// <summary>
    /// Voxel id that marks a wall; opening voxels test their neighbours against it to decide which
    /// faces may carry an opening.
    /// </summary>
    private const int WallId = 65533;

    /// <summary>
    /// Builds one shell per cluster, in the same order as clusterWorld.Clusters; an empty cluster
    /// list yields an empty array.
    /// </summary>
    public static ImmutableArray<RoomShell> Compute(ClusterWorld clusterWorld, IProgress<double>? progress = null)
    {
        using var _ = PerfSession.Global?.StartTrace();
        var count = clusterWorld.Clusters.Length;
        var result = new RoomShell[count];
        for (var i = 0; i < count; ++i)
        {
            progress?.ReportStep(i, count);
            var (clusterId, bounds) = clusterWorld.Clusters[i];

            // Growing by 2 gives the view a border, so the neighbour lookups at posO ± 1 below
            // stay inside it even for cells at the edge of the loop.
            var outerBounds = bounds.Grow(2);

            // Get a view for the entire Cluster, including a 1 voxel wide border.
            var view = clusterWorld.Grid.GetView(outerBounds);

            // Create a new shell builder using double resolution.
            var doubleBounds = view.Bounds.Size * 2;
            var builder = new ShellBuilder(doubleBounds);

            // The outermost double-resolution layer is skipped, so the builder sees a one-cell
            // margin on every side.
            for (var z = 1; z < doubleBounds.z - 1; ++z)
            {
                for (var y = 1; y < doubleBounds.y - 1; ++y)
                {
                    for (var x = 1; x < doubleBounds.x - 1; ++x)
                    {
                        // Position in resolution we're currently working with, e.g. double resolution.
                        var posD = new ivec3(x, y, z);

                        // Position in the original resolution.
                        var posO = posD >> 1;

                        // Each original voxel covers 2x2x2 cells here, e.g. x = 5 and x = 4 both
                        // map to original x = 2.
                        var id = view[posO.x, posO.y, posO.z];
                        if (id.IsExterior)
                        {
                            builder.AddExterior(new ivec3(x, y, z));
                        }
                        else if (id == clusterId)
                        {
                            builder.AddSurface(new ivec3(x, y, z));
                        }
                        else if (id.IsBorder)
                        {
                            var openingDirections = DirectionMask.None;
                            if (id.IsOpening)
                            {
                                // The low bit says which half of the original voxel this cell lies
                                // in: an odd coordinate gives +1, an even one gives -1, so the
                                // neighbour on the same side is checked.
                                int GetDirection(int dim) => (posD[dim] & 1) * 2 - 1;
                                var xDir = posO.x + GetDirection(0);
                                var yDir = posO.y + GetDirection(1);
                                var zDir = posO.z + GetDirection(2);
                                var isWallX = view[xDir, posO.y, posO.z].Id == WallId;
                                var isWallY = view[posO.x, yDir, posO.z].Id == WallId;
                                var isWallZ = view[posO.x, posO.y, zDir].Id == WallId;

                                // Careful: The x and y directions must be flipped since Forward/Backward is defined as negative y/z
                                if (isWallX && isWallY && view[xDir, yDir, posO.z].Id == WallId)
                                    openingDirections |= DirectionMask.Up | DirectionMask.Down;
                                // Same test in the x/z plane; walls on both sides and on the
                                // diagonal open the faces along the remaining axis.
                                if (isWallX && isWallZ && view[xDir, posO.y, zDir].Id == WallId)
                                    openingDirections |= DirectionMask.Forward | DirectionMask.Backward;
                                if (isWallY && isWallZ && view[posO.x, yDir, zDir].Id == WallId)
                                    openingDirections |= DirectionMask.Left | DirectionMask.Right;
                            }

                            // Brute force search of the neighbouring voxels in the original resolution for the cluster.
                            var touchesCluster = false;
                            // Each range covers two original voxels, the own one and the one on
                            // the cell's side, e.g. posD.z = 5 checks posO.z 2 and 3 and posD.z =
                            // 4 checks 1 and 2, so up to 8 voxels are tested and the search stops
                            // at the first match.
                            for (var zOffset = posO.z + ((posD.z & 1) - 1); !touchesCluster && zOffset <= posO.z + (posD.z & 1); ++zOffset)
                            for (var yOffset = posO.y + ((posD.y & 1) - 1); !touchesCluster && yOffset <= posO.y + (posD.y & 1); ++yOffset)
                            for (var xOffset = posO.x + ((posD.x & 1) - 1); !touchesCluster && xOffset <= posO.x + (posD.x & 1); ++xOffset)
                            {
                                touchesCluster = view[xOffset, yOffset, zOffset] == clusterId;
                            }

                            // Border voxels that do not touch this cluster are left out, so shells
                            // of neighbouring rooms are not added.
                            if (touchesCluster)
                            {
                                builder.AddSurfaceWithOpenings(new ivec3(x, y, z), openingDirections);
                            }
                        }
                    }
                }
            }

            // Double resolution is used for more debug fidelity.
            var surfaces = Surface.FromShellResult(builder.Commit(), outerBounds.Min);

            // Surfaces is replaced by the main shell only; any disconnected parts come back as
            // hollows.
            var hollows = ExtractHollows(ref surfaces);

            result[i] = new RoomShell(surfaces, hollows);
        }
        // Wraps the array without a copy; result must not be written to after this.
        return ImmutableCollectionsMarshal.AsImmutableArray(result);
    }

    /// <summary>
    /// Extracts the hollow clusters from the shell, modifying the shell to only contain surfaces of the main hollow.
    /// </summary>
    static ImmutableArray<ImmutableArray<Surface>> ExtractHollows(scoped ref ImmutableArray<Surface> surfaces)
    {
        var djs = new BoundedDisjointSet();
        var idToIndex = new Dictionary<ivec3, int>();

        ivec3 ToIntPointX2(dvec3 point) => (ivec3)dvec3.Round(point * 2);

        // Index 0 is reserved, so vertex indices start at 1 because Count is read after the
        // insertion.
        djs.EnsureSetSize(0); // Add the exterior cluster index.
        foreach (var s in surfaces)
        {
            // Vertices are keyed at twice their coordinates and rounded, so half-unit positions
            // stay distinct integers and nearby floating values merge.
            ref var id = ref idToIndex.GetValueRefOrAddDefault(ToIntPointX2(s.Vertices[0]), out var exists);
            if (!exists)
            {
                id = idToIndex.Count;
                djs.EnsureSetSize(id + 1);
            }
            foreach (var v in s.Vertices.Concat(s.Holes.SelectMany(v => (IEnumerable<dvec3>)v)))
            {
                ref var id2 = ref idToIndex.GetValueRefOrAddDefault(ToIntPointX2(v), out exists);
                if (!exists)
                {
                    id2 = idToIndex.Count;
                    djs.EnsureSetSize(id2 + 1);
                }
                // Every vertex, including hole vertices, is joined to the first vertex, so
                // surfaces sharing any vertex end up in one set.
                djs.Union(id, id2);
            }
        }

        // Get surfaces in each cluster
        var surfacesByCluster = new Dictionary<int, ImmutableArray<Surface>.Builder>();
        foreach (var s in surfaces)
        {
            var rootId = djs.Find(idToIndex[ToIntPointX2(s.Vertices[0])]);
            ref var surfaceList = ref surfacesByCluster.GetValueRefOrAddDefault(rootId, out var exists);
            if (!exists)
            {
                surfaceList = ImmutableArray.CreateBuilder<Surface>();
            }
            surfaceList.Add(s);
        }

        // If there's only one cluster then there are no new surfaces found.
        if (surfacesByCluster.Count <= 1)
        {
            // An empty surface list also lands here, since it produces zero clusters rather than
            // one.
            return [];
        }

        // Find the cluster with the biggest bounds.
        var maxFootprintVolume = double.MinValue;
        var newSurfacesIndex = -1;
        foreach (var pair in surfacesByCluster)
        {
            var min = dvec3.MaxValue;
            var max = dvec3.MinValue;
            foreach (var surface in pair.Value)
            {
                foreach (var v in surface.Vertices)
                {
                    min = dvec3.Min(min, v);
                    max = dvec3.Max(max, v);
                }
            }
            // The bounding-box volume picks the main shell; a flat cluster has zero volume and can
            // only win if nothing larger exists.
            var footprintVolume = (max - min).Product();
            if (footprintVolume > maxFootprintVolume)
            {
                newSurfacesIndex = pair.Key;
                maxFootprintVolume = footprintVolume;
            }
        }

        // Hollow out the shell with only the room surfaces
        surfaces = surfacesByCluster[newSurfacesIndex].DrainToImmutable();

        // Get the hollows and convert the surface builders into immutable arrays.
        return surfacesByCluster.Where(s => s.Key != newSurfacesIndex).Select(s => s.Value.DrainToImmutable()).ToImmutableArray();
    }
}
