using System.Collections.Immutable;
using GlmSharp;
using Eltador.Cad.ExportedWorld;

namespace Eltador.Cad.FlatWorld;

/// <summary>
/// A CAD world flattened to one level: every visible model placed once with its world transform and resolved
/// materials. Instances name their content by its key in <see cref="Contents"/>.
/// </summary>
public record FlatWorldSnapshot
{
    public ImmutableDictionary<int, FlatWorldContentInstance> Instances { get; init; } = ImmutableDictionary<int, FlatWorldContentInstance>.Empty;
    public ImmutableDictionary<FlatWorldMaterialId, WorldGraphMaterial> Materials { get; init; } = ImmutableDictionary<FlatWorldMaterialId, WorldGraphMaterial>.Empty;
    public IReadOnlyDictionary<int, ExportedModelContent> Contents { get; init; } = ImmutableDictionary<int, ExportedModelContent>.Empty;
}

public record FlatWorldContentInstance
{
    public int Content { get; init; }
    public dmat4 Transformation { get; init; } = dmat4.Identity;
    public FlatWorldMaterialId FrontMaterial { get; init; } = FlatWorldMaterialId.NoMaterialAssigned;
    public FlatWorldMaterialId BackMaterial { get; init; } = FlatWorldMaterialId.NoMaterialAssigned;
    public FamilyClass FamilyClass { get; init; }
}

/// <summary>
/// Geometry whose faces name their materials by flat-world id.
/// </summary>
public record FlatWorldGeometry : ExportedModelContent
{
    public BillboardConfiguration BillboardConfiguration { get; init; }
    public FlatWorldFace[] Faces { get; init; } = [];
}

public record FlatWorldFace
{
    public int[] TriangleIndices { get; init; } = [];
    public vec3[] Points { get; init; } = [];
    public FlatWorldMaterialId MaterialFront { get; init; } = FlatWorldMaterialId.UseParentMaterial;
    public FlatWorldMaterialId MaterialBack { get; init; } = FlatWorldMaterialId.UseParentMaterial;
}

/// <summary>
/// Hands out the current flat world of the open CAD document.
/// </summary>
public interface IFlatWorldHandle
{
    Task<FlatWorldSnapshot> GetWorldSnapshotAsync();
}
