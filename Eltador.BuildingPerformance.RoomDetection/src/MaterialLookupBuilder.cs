/*
 * Collects weighted votes of flat-world material ids per voxel location. Build then picks, for
 * each location, the id with the largest summed weight and resolves it to that material's
 * MainMaterial. A winning id that is absent from the material table makes the dictionary indexer
 * throw.
 */
using Eltador.Cad.ExportedWorld;
using Eltador.Cad.FlatWorld;
using Eltador.Cad.Materials;

using GlmSharp;

using System.Collections.Immutable;


namespace Eltador.BuildingPerformance.RoomDetection;

public class MaterialLookupBuilder {
    private ImmutableDictionary<FlatWorldMaterialId, WorldGraphMaterial> _materials;
    private readonly Dictionary<ivec3, Dictionary<FlatWorldMaterialId, float>> _counter;

    public MaterialLookupBuilder(ImmutableDictionary<FlatWorldMaterialId, WorldGraphMaterial> materials) {
        _materials = materials;
        _counter = new Dictionary<ivec3, Dictionary<FlatWorldMaterialId, float>>(10_000);
    }

    public void Add(ivec3 location, FlatWorldMaterialId material, float weight) {
        _counter.AddOrUpdate(location, weights => {
            weights.AddOrUpdate(material, c => c + weight);
        });
    }

    public ImmutableDictionary<ivec3, Material> Build() {
        return _counter.ToImmutableDictionary(
            kv => kv.Key,
            kv => _materials[kv.Value.MaxBy(x => x.Value).Key].MainMaterial);
    }
}
