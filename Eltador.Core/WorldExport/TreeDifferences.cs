using GlmSharp;
using Eltador.Cad.ExportedWorld;

namespace Eltador.WorldExport;

/// <summary>
/// The path of an instance from the world's root, one export id per level.
/// </summary>
public sealed record EntityPath(EntityPath? Parent, ExportId Id);

/// <summary>
/// An instance's placement with its parents applied: world transform, materials with "use parent" resolved, and the
/// read-only flag and family class it ends up with.
/// </summary>
public record EvaluatedPath(dmat4 Transform, ExportId FrontMaterial, ExportId BackMaterial, bool IsReadonly, FamilyClass FamilyClass, string AssetParametricOptionsData);

public record PathedModelDefinition(ExportedModelDefinition Definition, EntityPath Path, EvaluatedPath EvaluatedPath);

/// <summary>
/// Flattens two instance trees and finds the models of the new one that the old one does not hold at the same path
/// with the same definition. Only visible instances with content count as models.
/// </summary>
public sealed class TreeDifferences
{
    public TreeDifferences(ExportedModelInstance? oldRoot, ExportedModelInstance newRoot)
    {
        var oldModels = oldRoot is null
            ? new Dictionary<EntityPath, ExportedModelDefinition>()
            : Flatten(oldRoot).ToDictionary(m => m.Path, m => m.Definition);
        AddedModels = Flatten(newRoot)
            .Where(m => !oldModels.TryGetValue(m.Path, out var definition) || !ReferenceEquals(definition, m.Definition))
            .ToArray();
    }

    public IReadOnlyList<PathedModelDefinition> AddedModels { get; }

    private static IEnumerable<PathedModelDefinition> Flatten(ExportedModelInstance root)
    {
        var rootPath = new EvaluatedPath(dmat4.Identity, ExportId.Empty, ExportId.Empty, false, FamilyClass.None, "");
        var stack = new Stack<(ExportedModelInstance Instance, EntityPath? ParentPath, EvaluatedPath Parent)>();
        stack.Push((root, null, rootPath));
        while (stack.Count > 0)
        {
            var (instance, parentPath, parent) = stack.Pop();
            if (!instance.IsVisible || !instance.IsLayerVisible)
                continue;

            var path = new EntityPath(parentPath, instance.Id);
            var evaluated = new EvaluatedPath(
                parent.Transform * instance.Transformation,
                instance.FrontMaterial == ExportId.UseParentMaterial ? parent.FrontMaterial : instance.FrontMaterial,
                instance.BackMaterial == ExportId.UseParentMaterial ? parent.BackMaterial : instance.BackMaterial,
                parent.IsReadonly || instance.IsReadonly,
                instance.FamilyClass == FamilyClass.None ? parent.FamilyClass : instance.FamilyClass,
                instance.AssetParametricOptionsData);

            if (instance.Definition.Content is not null)
                yield return new PathedModelDefinition(instance.Definition, path, evaluated);

            // Pushed in reverse so that sub-instances come out in their own order.
            for (var i = instance.Definition.SubInstances.Length - 1; i >= 0; i--)
                stack.Push((instance.Definition.SubInstances[i], path, evaluated));
        }
    }
}
