namespace Eltador.SceneModel;

public readonly record struct RenderMesh
{
    public ImmutableArray<RenderSubmesh> Submeshes { get; init; }
    public mat4 Transform { get; init; }
    /// <summary>
    /// The distance range in which this level of detail is shown.
    /// </summary>
    public vec2 LodRange { get; init; }
}

public readonly record struct RenderSubmesh
{
    public vec3[] Vertices { get; init; }
    public int[] Indices { get; init; }
    public vec3[] Normals { get; init; }
    public vec2[] UVs { get; init; }
    public vec2[] BacksideUVs { get; init; }
    public vec4[] VertexColors { get; init; }
    public Material Material { get; init; }
    public Material? BackMaterial { get; init; }
    public ImmutableArray<Decal> Decals { get; init; }

    /// <summary>
    /// A material laid over a range of the submesh's indices.
    /// </summary>
    public readonly record struct Decal(int IndexStart, int NumIndices, vec2[] UVs, Material Material);
}

public readonly record struct PlaceholderMesh
{
    public mat4 Transform { get; init; }
    public vec3[] Vertices { get; init; }
    public int[] Indices { get; init; }
    public vec3[] Normals { get; init; }
}

public readonly record struct PhysicsMesh(int[] Indices, vec3[] Vertices);
