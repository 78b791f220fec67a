using System.Collections;
using GlmSharp;
using Eltador.Cad.Materials;

namespace Eltador.Cad.ExportedWorld;

/// <summary>
/// A CAD model as the host exports it: a tree of instances under one root instance, and the materials they use.
/// </summary>
public record ExportedWorld
{
    public required ExportedModelInstance Geometry { get; init; }
    public required WorldGraphMaterials Materials { get; init; }
}

/// <summary>
/// One placement of a definition; its transformation is relative to the parent instance.
/// </summary>
public record ExportedModelInstance
{
    public ExportId Id { get; init; }
    public required ExportedModelDefinition Definition { get; init; }
    public bool IsVisible { get; init; } = true;
    public bool IsLayerVisible { get; init; } = true;
    public dmat4 Transformation { get; init; } = dmat4.Identity;
    public ExportId FrontMaterial { get; init; } = ExportId.UseParentMaterial;
    public ExportId BackMaterial { get; init; } = ExportId.UseParentMaterial;
    public ExportId Layer { get; init; }
    public bool IsReadonly { get; init; }
    public FamilyClass FamilyClass { get; init; }
    public string AssetParametricOptionsData { get; init; } = "";
}

public record ExportedModelDefinition
{
    public ExportId Id { get; init; }
    public ExportedModelInstance[] SubInstances { get; init; } = [];
    public ExportedModelContent? Content { get; init; }
}

/// <summary>
/// What a definition holds besides its sub-instances.
/// </summary>
public abstract record ExportedModelContent;

public record ExportedGeometry : ExportedModelContent
{
    public BillboardConfiguration BillboardConfiguration { get; init; }
    public ExportedFace[] Faces { get; init; } = [];
}

/// <summary>
/// Geometry placed from another document, which brings its own materials.
/// </summary>
public record ExportedGeometryFromExternalDocument : ExportedGeometry
{
    public Dictionary<ExportId, WorldGraphMaterial> Materials { get; init; } = [];
}

/// <summary>
/// A face as triangles over its points; TriangleIndices holds three point indices per triangle.
/// </summary>
public record ExportedFace
{
    public ExportId Id { get; init; }
    public int[] TriangleIndices { get; init; } = [];
    public vec3[] Points { get; init; } = [];
    public vec3[]? Normals { get; init; }
    public vec2[] UvsFront { get; init; } = [];
    public vec2[] UvsBack { get; init; } = [];
    public ExportId MaterialFront { get; init; } = ExportId.UseParentMaterial;
    public ExportId MaterialBack { get; init; } = ExportId.UseParentMaterial;
    public ExportId Layer { get; init; }
    public bool IsVisible { get; init; } = true;
    public bool IsLayerVisible { get; init; } = true;
    public ExportedDecal[] Decals { get; init; } = [];
}

public record ExportedDecal
{
    public ExportId Material { get; init; }
    public vec3 Position { get; init; }
}

/// <summary>
/// The material of a face side; the alternative is used where the main one can't be shown.
/// </summary>
public record WorldGraphMaterial
{
    public Material? MainMaterial { get; init; }
    public Material? AlternativeMaterial { get; init; }
}

public sealed class WorldGraphMaterials(Dictionary<ExportId, WorldGraphMaterial> materials) : IEnumerable<KeyValuePair<ExportId, WorldGraphMaterial>>
{
    public int Count => materials.Count;

    public void Add(ExportId id, WorldGraphMaterial material) => materials.Add(id, material);

    public IEnumerator<KeyValuePair<ExportId, WorldGraphMaterial>> GetEnumerator() => materials.GetEnumerator();

    IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
}

/// <summary>
/// The kind of model an instance places; instanced families (furniture and the like) are not part of the building.
/// </summary>
public enum FamilyClass
{
    None,
    Instanced
}

public enum BillboardConfiguration
{
    None = 0,
    NotABillboard = None,
    FaceCamera
}
