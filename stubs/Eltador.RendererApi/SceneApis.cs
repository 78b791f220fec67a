// Stands in for the host renderer's API: the scene model's APIs that a scope hands out, each kept by the instance.
namespace Eltador.RendererApi;

public partial interface IEltadorApiScope
{
    bool TryGetInteractionApi(out IEltadorInteractionApi api);
    bool TryGetPlaceholderApi(out IEltadorPlaceholderApi api);
    bool TryGetEntityGroupApi(out IEltadorEntityGroupApi api);
    bool TryGetIntersectionApi(out IEltadorIntersectionApi api);
    bool TryGetBoundingBoxApi(out IEltadorBoundingBoxApi api);
    bool TryGetMultiAssetPlacementApi(out IEltadorMultiAssetPlacementApi api);
    IEltadorModelsApi GetModelsApi();
}

internal sealed partial class EltadorApiScope
{
    public bool TryGetInteractionApi(out IEltadorInteractionApi api) => Get(instance.Interaction, out api);
    public bool TryGetPlaceholderApi(out IEltadorPlaceholderApi api) => Get(instance.Placeholder, out api);
    public bool TryGetEntityGroupApi(out IEltadorEntityGroupApi api) => Get(instance.EntityGroup, out api);
    public bool TryGetIntersectionApi(out IEltadorIntersectionApi api) => Get(instance.Intersection, out api);
    public bool TryGetBoundingBoxApi(out IEltadorBoundingBoxApi api) => Get(instance.BoundingBox, out api);
    public bool TryGetMultiAssetPlacementApi(out IEltadorMultiAssetPlacementApi api) => Get(instance.MultiAssetPlacement, out api);
    public IEltadorModelsApi GetModelsApi() => instance.Models;
}

public partial class EltadorInstance
{
    private EltadorIntersectionApi? _intersection;
    private EltadorBoundingBoxApi? _boundingBox;

    public EltadorInteractionApi Interaction { get; } = new();
    public EltadorPlaceholderApi Placeholder { get; } = new();
    public EltadorEntityGroupApi EntityGroup { get; } = new();
    public EltadorIntersectionApi Intersection => _intersection ??= new(World, Placeholder);
    public EltadorBoundingBoxApi BoundingBox => _boundingBox ??= new(World, Placeholder);
    public EltadorMultiAssetPlacementApi MultiAssetPlacement { get; } = new();
    public EltadorModelsApi Models { get; } = new();
}
