using System.Collections.Immutable;
using Eltador.Cad.ExportedWorld;
using Eltador.Cad.FlatWorld;
using Eltador.Cad.Materials;
using GlmSharp;

// Detection tests share the global performance session; they run one after another.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace Eltador.BuildingPerformance.RoomDetection.Tests;

/// <summary>
/// Small CAD worlds built from axis-aligned quads (WorldGraph axes: y is up, metres).
/// </summary>
internal static class TestWorlds
{
    public static readonly FlatWorldMaterialId Wall = 1;
    public static readonly FlatWorldMaterialId Glass = 2;

    /// <summary>
    /// One closed box: floor, ceiling and four walls.
    /// </summary>
    public static FlatWorldSnapshot OneRoom() => World(Box(new vec3(0, 0, 0), new vec3(4, 3, 5)));

    /// <summary>
    /// A box split at x = 4 by a wall with a glass door from z = 2 to 3, up to y = 2.1.
    /// </summary>
    public static FlatWorldSnapshot TwoRoomsWithDoor() => World(
        Box(new vec3(0, 0, 0), new vec3(8, 3, 5)),
        [
            Quad(new vec3(4, 0, 0), new vec3(4, 3, 0), new vec3(4, 3, 2), new vec3(4, 0, 2), Wall),
            Quad(new vec3(4, 0, 3), new vec3(4, 3, 3), new vec3(4, 3, 5), new vec3(4, 0, 5), Wall),
            Quad(new vec3(4, 2.1f, 2), new vec3(4, 3, 2), new vec3(4, 3, 3), new vec3(4, 2.1f, 3), Wall),
            Quad(new vec3(4, 0, 2), new vec3(4, 2.1f, 2), new vec3(4, 2.1f, 3), new vec3(4, 0, 3), Glass),
        ]);

    /// <summary>
    /// A box 6 m high with a slab at y = 3.
    /// </summary>
    public static FlatWorldSnapshot TwoStoreys() => World(
        Box(new vec3(0, 0, 0), new vec3(4, 6, 5)),
        [Quad(new vec3(0, 3, 0), new vec3(4, 3, 0), new vec3(4, 3, 5), new vec3(0, 3, 5), Wall)]);

    public static FlatWorldSnapshot World(params FlatWorldFace[][] parts)
    {
        var contents = parts.Select((faces, i) => (Key: i + 1, Content: (ExportedModelContent)new FlatWorldGeometry { Faces = faces }))
            .ToImmutableDictionary(c => c.Key, c => c.Content);
        return new FlatWorldSnapshot
        {
            Instances = contents.Keys.ToImmutableDictionary(k => k * 10, k => new FlatWorldContentInstance { Content = k }),
            Contents = contents,
            Materials = ImmutableDictionary<FlatWorldMaterialId, WorldGraphMaterial>.Empty
                .Add(Wall, new WorldGraphMaterial { MainMaterial = new DefaultMaterial { Name = "Wall", Reflection = new FullReflectionSettings { Specular = 0.5 } } })
                .Add(Glass, new WorldGraphMaterial { MainMaterial = new GlassMaterial { Name = "Door glass", Transparency = new AlphaTransparencySettings { Opacity = 0.2 } } }),
        };
    }

    public static FlatWorldFace[] Box(vec3 min, vec3 max)
    {
        vec3 P(int x, int y, int z) => new(x == 0 ? min.x : max.x, y == 0 ? min.y : max.y, z == 0 ? min.z : max.z);
        return
        [
            Quad(P(0, 0, 0), P(1, 0, 0), P(1, 0, 1), P(0, 0, 1), Wall),
            Quad(P(0, 1, 0), P(1, 1, 0), P(1, 1, 1), P(0, 1, 1), Wall),
            Quad(P(0, 0, 0), P(0, 1, 0), P(0, 1, 1), P(0, 0, 1), Wall),
            Quad(P(1, 0, 0), P(1, 1, 0), P(1, 1, 1), P(1, 0, 1), Wall),
            Quad(P(0, 0, 0), P(1, 0, 0), P(1, 1, 0), P(0, 1, 0), Wall),
            Quad(P(0, 0, 1), P(1, 0, 1), P(1, 1, 1), P(0, 1, 1), Wall),
        ];
    }

    public static FlatWorldFace Quad(vec3 a, vec3 b, vec3 c, vec3 d, FlatWorldMaterialId material) => new()
    {
        Points = [a, b, c, d],
        TriangleIndices = [0, 1, 2, 0, 2, 3],
        MaterialFront = material,
        MaterialBack = material,
    };
}
