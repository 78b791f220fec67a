namespace Eltador.SceneModel;

/// <summary>
/// A model resource that scene items select by key; the scene generates it once per key and compares
/// regenerated models with <see cref="ModelComparer"/>.
/// </summary>
public abstract record Model;

/// <summary>
/// A triangle model rendered with materials.
/// </summary>
public record RenderModel : Model
{
    public ImmutableArray<RenderMesh> Meshes { get; init; } = ImmutableArray<RenderMesh>.Empty;
    public int FamilyClass { get; init; }
    public int BillboardType { get; init; }
    public PhysModelType PhysModelType { get; init; }
    /// <summary>
    /// Only read when <see cref="PhysModelType"/> is <see cref="PhysModelType.Custom"/>.
    /// </summary>
    public PhysicsMesh? PhysicsMesh { get; init; }
    public mat4 Transform { get; init; } = mat4.Identity;
}

/// <summary>
/// A model the renderer supplies itself; its instances count as render-model instances.
/// </summary>
public record RPCModel : Model;

/// <summary>
/// A plain-coloured model that the user can place and transform in the renderer.
/// </summary>
public record PlaceholderModel : Model
{
    public ImmutableArray<PlaceholderMesh> Meshes { get; init; } = ImmutableArray<PlaceholderMesh>.Empty;
}

public enum PhysModelType
{
    None,
    Custom,
}
