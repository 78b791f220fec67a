using System.Collections.Immutable;
using Eltador.Cad.ExportedWorld;
using Eltador.Cad.FlatWorld;
using GlmSharp;

namespace BuildingPerformance.Tests;

/// <summary>
/// Small CAD worlds built from boxes (world graph axes: Y up, metres), one instance per box.
/// </summary>
internal static class Worlds
{
    public static FlatWorldSnapshot Boxes(params (vec3 Min, vec3 Max)[] boxes)
    {
        var contents = ImmutableDictionary.CreateBuilder<int, ExportedModelContent>();
        var instances = ImmutableDictionary.CreateBuilder<int, FlatWorldContentInstance>();
        for (int i = 0; i < boxes.Length; i++)
        {
            contents[i] = new FlatWorldGeometry { Faces = [Box(boxes[i].Min, boxes[i].Max)] };
            instances[i] = new FlatWorldContentInstance { Content = i };
        }
        return new FlatWorldSnapshot { Contents = contents.ToImmutable(), Instances = instances.ToImmutable() };
    }

    private static FlatWorldFace Box(vec3 a, vec3 b)
    {
        vec3[] points = [.. Enumerable.Range(0, 8).Select(i => new vec3((i & 1) == 0 ? a.x : b.x, (i & 2) == 0 ? a.y : b.y, (i & 4) == 0 ? a.z : b.z))];
        int[][] quads = [[0, 1, 3, 2], [4, 6, 7, 5], [0, 4, 5, 1], [2, 3, 7, 6], [0, 2, 6, 4], [1, 5, 7, 3]];
        return new FlatWorldFace { Points = points, TriangleIndices = [.. quads.SelectMany(q => new[] { q[0], q[1], q[2], q[0], q[2], q[3] })] };
    }
}
