// Stands in for the host renderer's multi-asset placement: the distribution answers the placements the user's
// area selection gave, which a test plays back through Placements (placeholder model id -> transforms).
using System.Collections.Concurrent;
using GlmSharp;

namespace Eltador.RendererApi;

public interface IEltadorModelsApi
{
}

public sealed class EltadorModelsApi : IEltadorModelsApi
{
}

public interface IEltadorMultiAssetPlacementApi
{
    EltadorResult BeginAssetDistribution(MultiAssetPlacementDistributionType distribution, float density, bool randomRotation, float maximumOverlap, IEltadorModelsApi modelsApi, out AssetDistributionResult results, in SceneEntityType entityType);
}

public sealed class EltadorMultiAssetPlacementApi : IEltadorMultiAssetPlacementApi
{
    public ConcurrentDictionary<uint, mat4x3[]> Placements { get; } = new();

    public EltadorResult BeginAssetDistribution(MultiAssetPlacementDistributionType distribution, float density, bool randomRotation, float maximumOverlap, IEltadorModelsApi modelsApi, out AssetDistributionResult results, in SceneEntityType entityType)
    {
        results = new AssetDistributionResult();
        foreach (var (modelId, placements) in Placements)
            results.ModelsMatrixData[modelId] = new ModelsMatrixData
            {
                ModelsMatrixDataListStructs = placements.Select(p => new ModelsMatrixDataListStruct(p)).ToArray(),
                ValidItemCount = (uint)placements.Length,
            };
        return EltadorResult.Success;
    }
}
