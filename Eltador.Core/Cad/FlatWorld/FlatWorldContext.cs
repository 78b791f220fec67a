using System.Runtime.CompilerServices;
using Eltador.Cad.ExportedWorld;
using Eltador.WorldExport;

namespace Eltador.Cad.FlatWorld;

/// <summary>
/// Keeps the flat-world ids handed out for export ids, definitions and instance paths, so converting later versions
/// of the same world gives the same things the same ids.
/// </summary>
public sealed class FlatWorldContext
{
    private readonly Dictionary<ExportId, FlatWorldMaterialId> _materialIds = [];
    private readonly ConditionalWeakTable<ExportedModelDefinition, StrongBox<int>> _contentKeys = new();
    private readonly Dictionary<EntityPath, int> _instanceKeys = [];
    private int _nextContentKey = 1;

    internal FlatWorldMaterialId GetMaterialId(ExportId id)
    {
        if (id == ExportId.Empty) return FlatWorldMaterialId.NoMaterialAssigned;
        if (id == ExportId.NoMaterial) return FlatWorldMaterialId.HideThisSideOfFace;
        if (id == ExportId.UseParentMaterial) return FlatWorldMaterialId.UseParentMaterial;
        if (!_materialIds.TryGetValue(id, out var flatId))
            _materialIds[id] = flatId = _materialIds.Count + 1;
        return flatId;
    }

    internal int GetContentKey(ExportedModelDefinition definition) =>
        _contentKeys.GetValue(definition, _ => new StrongBox<int>(_nextContentKey++)).Value;

    internal int GetInstanceKey(EntityPath path)
    {
        if (!_instanceKeys.TryGetValue(path, out var key))
            _instanceKeys[path] = key = _instanceKeys.Count + 1;
        return key;
    }
}
