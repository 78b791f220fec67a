/*
 * Rebuilds a one-level exported world from a flat snapshot: each content becomes a definition, and
 * each flat instance becomes a direct child of the special root instance.
 */
using Eltador.Cad.ExportedWorld;
using World = Eltador.Cad.ExportedWorld.ExportedWorld;

namespace Eltador.Cad.FlatWorld;

public static class FlatWorldConverterToExportedWorld
{
    /// <summary>
    /// Builds an exported world whose root holds one instance per flat instance; flat material ids become integer
    /// export ids, the reserved ones the matching special export ids.
    /// </summary>
    public static World CreateWorld(FlatWorldSnapshot snapshot)
    {
        // One definition per content key, so instances naming the same key share it; an instance
        // whose key is missing from Contents makes the lookup below throw.
        var definitions = snapshot.Contents.ToDictionary(c => c.Key, c => new ExportedModelDefinition
        {
            Id = new ExportId($"content {c.Key}"),
            Content = Convert(c.Value),
        });

        // Ordering by key fixes the child order regardless of how the immutable dictionary
        // enumerates.
        var instances = snapshot.Instances.OrderBy(i => i.Key).Select(i => new ExportedModelInstance
        {
            Id = new ExportId($"instance {i.Key}"),
            Definition = definitions[i.Value.Content],
            Transformation = i.Value.Transformation,
            FrontMaterial = ToExportId(i.Value.FrontMaterial),
            BackMaterial = ToExportId(i.Value.BackMaterial),
            FamilyClass = i.Value.FamilyClass,
        }).ToArray();

        return new World
        {
            Geometry = new ExportedModelInstance
            {
                Id = ExportId.SpecialRootInstance,
                Definition = new ExportedModelDefinition { Id = ExportId.SpecialRootDefinition, SubInstances = instances },
            },
            Materials = new WorldGraphMaterials(snapshot.Materials.ToDictionary(m => ToExportId(m.Key), m => m.Value)),
        };
    }

    /// <summary>
    /// Faces come back visible with only triangles, points and materials set; other content passes
    /// through unchanged.
    /// </summary>
    private static ExportedModelContent Convert(ExportedModelContent content) => content switch
    {
        FlatWorldGeometry geometry => new ExportedGeometry
        {
            BillboardConfiguration = geometry.BillboardConfiguration,
            Faces = geometry.Faces.Select(f => new ExportedFace
            {
                TriangleIndices = f.TriangleIndices,
                Points = f.Points,
                MaterialFront = ToExportId(f.MaterialFront),
                MaterialBack = ToExportId(f.MaterialBack),
            }).ToArray(),
        },
        _ => content,
    };

    /// <summary>
    /// Reverses the context's reserved mapping; any other id is boxed, e.g. 7 becomes an ExportId
    /// holding 7, equal to any other ExportId holding the int 7.
    /// </summary>
    private static ExportId ToExportId(FlatWorldMaterialId id) => id.Id switch
    {
        0 => ExportId.Empty,
        -1 => ExportId.NoMaterial,
        -2 => ExportId.UseParentMaterial,
        _ => new ExportId(id.Id),
    };
}
