/*
 * Turns a nested exported world into a flat snapshot, keying materials, contents and instances
 * through a shared FlatWorldContext so a later version of the same world reuses the same ids. Each
 * definition's content is converted once and shared by every instance placing it, and instance
 * entries carry the world transform and resolved materials.
 */
using System.Collections.Immutable;
using Eltador.Cad.ExportedWorld;
using Eltador.WorldExport;
using World = Eltador.Cad.ExportedWorld.ExportedWorld;

namespace Eltador.Cad.FlatWorld;

public static class FlatWorldConverterFromExportedWorld
{
    /// <summary>
    /// Flattens the world's instance tree: each visible model with content becomes one instance with its world
    /// transform and resolved materials; geometry faces and materials take flat-world ids from the context.
    /// </summary>
    public static FlatWorldSnapshot ConvertWorld(World world, FlatWorldContext context)
    {
        var materials = ImmutableDictionary.CreateBuilder<FlatWorldMaterialId, WorldGraphMaterial>();
        foreach (var (id, material) in world.Materials)
            materials[context.GetMaterialId(id)] = material;

        var instances = ImmutableDictionary.CreateBuilder<int, FlatWorldContentInstance>();
        var contents = new Dictionary<int, ExportedModelContent>();
        foreach (var model in new TreeDifferences(null, world.Geometry).AddedModels)
        {
            // Keys follow definition object identity, so when two instances place the same
            // definition the second finds the key in contents and skips conversion.
            var contentKey = context.GetContentKey(model.Definition);
            if (!contents.ContainsKey(contentKey))
            {
                // Materials brought by an external document are added the first time its content
                // is seen and overwrite a world material that maps to the same flat id.
                if (model.Definition.Content is ExportedGeometryFromExternalDocument external)
                {
                    foreach (var (id, material) in external.Materials)
                        materials[context.GetMaterialId(id)] = material;
                }

                contents[contentKey] = Convert(model.Definition.Content!, context);
            }

            // A path keeps its key across calls; if two models share a path, the later one
            // replaces the earlier entry.
            instances[context.GetInstanceKey(model.Path)] = new FlatWorldContentInstance
            {
                Content = contentKey,
                Transformation = model.EvaluatedPath.Transform,
                FrontMaterial = context.GetMaterialId(model.EvaluatedPath.FrontMaterial),
                BackMaterial = context.GetMaterialId(model.EvaluatedPath.BackMaterial),
                FamilyClass = model.EvaluatedPath.FamilyClass,
            };
        }

        return new FlatWorldSnapshot
        {
            Instances = instances.ToImmutable(),
            Materials = materials.ToImmutable(),
            Contents = contents,
        };
    }

    /// <summary>
    /// Only geometry, external-document geometry included, is rebuilt: faces that are hidden or on
    /// a hidden layer are dropped, and just triangles, points and both materials are kept, so
    /// normals, UVs and decals do not carry over; other content passes through unchanged.
    /// </summary>
    private static ExportedModelContent Convert(ExportedModelContent content, FlatWorldContext context) => content switch
    {
        ExportedGeometry geometry => new FlatWorldGeometry
        {
            BillboardConfiguration = geometry.BillboardConfiguration,
            Faces = geometry.Faces.Where(f => f.IsVisible && f.IsLayerVisible).Select(f => new FlatWorldFace
            {
                TriangleIndices = f.TriangleIndices,
                Points = f.Points,
                MaterialFront = context.GetMaterialId(f.MaterialFront),
                MaterialBack = context.GetMaterialId(f.MaterialBack),
            }).ToArray(),
        },
        _ => content,
    };
}
