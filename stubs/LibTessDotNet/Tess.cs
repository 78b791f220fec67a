// Stands in for LibTessDotNet.Double: a triangulator for planar polygons with holes (even-odd rule,
// contours that do not cross each other), by ear clipping after joining each hole to its outline.
namespace LibTessDotNet.Double;

public struct Vec3
{
    public double X, Y, Z;
}

public struct ContourVertex
{
    public Vec3 Position;
}

public enum ElementType
{
    Polygons,
}

public class Tess
{
    private readonly List<ContourVertex[]> _contours = new();

    /// <summary>Drops triangles of zero area from the output.</summary>
    public bool NoEmptyPolygons;

    /// <summary>All contour vertices, in the order they were added.</summary>
    public ContourVertex[] Vertices { get; private set; } = [];

    /// <summary>Triangles as triples of indices into <see cref="Vertices"/>, wound as their outline.</summary>
    public int[] Elements { get; private set; } = [];

    public void AddContour(ContourVertex[] vertices) => _contours.Add(vertices);

    public void Tessellate(ElementType elementType = ElementType.Polygons)
    {
        Vertices = [.. _contours.SelectMany(c => c)];
        var elements = new List<int>();
        if (Vertices.Length < 3)
        {
            Elements = [];
            return;
        }

        // The polygon is projected on the plane of the two axes that its normal (Newell) leans on least.
        double nx = 0, ny = 0, nz = 0;
        foreach (var contour in _contours)
        {
            for (int i = 0; i < contour.Length; i++)
            {
                Vec3 a = contour[i].Position, b = contour[(i + 1) % contour.Length].Position;
                nx += (a.Y - b.Y) * (a.Z + b.Z);
                ny += (a.Z - b.Z) * (a.X + b.X);
                nz += (a.X - b.X) * (a.Y + b.Y);
            }
        }
        double ax = Math.Abs(nx), ay = Math.Abs(ny), az = Math.Abs(nz);
        var points = Vertices.Select(v => az >= ax && az >= ay ? (v.Position.X, v.Position.Y)
            : ax >= ay ? (v.Position.Y, v.Position.Z) : (v.Position.Z, v.Position.X)).ToArray();

        // Contour index lists into Vertices; a contour inside an odd number of others is a hole of the
        // smallest one around it.
        var rings = new List<List<int>>();
        int start = 0;
        foreach (var contour in _contours)
        {
            if (contour.Length >= 3)
            {
                rings.Add([.. Enumerable.Range(start, contour.Length)]);
            }
            start += contour.Length;
        }
        rings.Sort((a, b) => Math.Abs(Area(points, b)).CompareTo(Math.Abs(Area(points, a))));
        var outers = new List<(List<int> Ring, List<List<int>> Holes, bool Reversed)>();
        var depth = new int[rings.Count];
        var parent = new int[rings.Count];
        for (int i = 0; i < rings.Count; i++)
        {
            parent[i] = -1;
            for (int j = i - 1; j >= 0; j--)
            {
                if (Inside(points, rings[j], points[rings[i][0]]))
                {
                    parent[i] = j;
                    depth[i] = depth[j] + 1;
                    break;
                }
            }
        }
        var outerOf = new Dictionary<int, int>();
        for (int i = 0; i < rings.Count; i++)
        {
            if (depth[i] % 2 == 0)
            {
                bool reversed = Area(points, rings[i]) < 0;
                if (reversed)
                {
                    rings[i].Reverse();
                }
                outerOf[i] = outers.Count;
                outers.Add((rings[i], new(), reversed));
            }
            else
            {
                if (Area(points, rings[i]) > 0)
                {
                    rings[i].Reverse();
                }
                outers[outerOf[parent[i]]].Holes.Add(rings[i]);
            }
        }

        foreach (var (ring, holes, reversed) in outers)
        {
            var polygon = ring;
            // Holes are joined from the rightmost one in, each by a bridge from its rightmost vertex.
            foreach (var hole in holes.OrderByDescending(h => h.Max(i => points[i].Item1)))
            {
                polygon = Bridge(points, polygon, hole);
            }
            foreach (var (a, b, c) in ClipEars(points, polygon))
            {
                if (NoEmptyPolygons && Cross(points[a], points[b], points[c]) == 0)
                {
                    continue;
                }
                // Triangles come out counter-clockwise in the projection; an outline given clockwise
                // gets them back in its own winding.
                elements.AddRange(reversed ? [a, c, b] : [a, b, c]);
            }
        }
        Elements = [.. elements];
    }

    private static double Cross((double X, double Y) a, (double X, double Y) b, (double X, double Y) c) =>
        (b.X - a.X) * (c.Y - a.Y) - (b.Y - a.Y) * (c.X - a.X);

    private static double Area((double X, double Y)[] points, List<int> ring)
    {
        double area = 0;
        for (int i = 0; i < ring.Count; i++)
        {
            var (a, b) = (points[ring[i]], points[ring[(i + 1) % ring.Count]]);
            area += a.X * b.Y - b.X * a.Y;
        }
        return area / 2;
    }

    private static bool Inside((double X, double Y)[] points, List<int> ring, (double X, double Y) p)
    {
        bool inside = false;
        for (int i = 0, j = ring.Count - 1; i < ring.Count; j = i++)
        {
            var (a, b) = (points[ring[i]], points[ring[j]]);
            if ((a.Y > p.Y) != (b.Y > p.Y) && p.X < (b.X - a.X) * (p.Y - a.Y) / (b.Y - a.Y) + a.X)
            {
                inside = !inside;
            }
        }
        return inside;
    }

    private static bool InTriangle((double X, double Y) a, (double X, double Y) b, (double X, double Y) c, (double X, double Y) p) =>
        Cross(a, b, p) >= 0 && Cross(b, c, p) >= 0 && Cross(c, a, p) >= 0;

    /// <summary>
    /// Joins a clockwise hole into a counter-clockwise outline: a ray from the hole's rightmost vertex
    /// towards +x meets an outline edge; the bridge goes to the vertex of that edge seen from the hole,
    /// or to a reflex vertex in the way with the smallest angle to the ray.
    /// </summary>
    private static List<int> Bridge((double X, double Y)[] points, List<int> outline, List<int> hole)
    {
        int m = 0;
        for (int i = 1; i < hole.Count; i++)
        {
            if (points[hole[i]].X > points[hole[m]].X)
            {
                m = i;
            }
        }
        var pm = points[hole[m]];
        int best = -1;
        double bestX = double.PositiveInfinity;
        for (int i = 0; i < outline.Count; i++)
        {
            var (a, b) = (points[outline[i]], points[outline[(i + 1) % outline.Count]]);
            if (a.Y == b.Y || Math.Min(a.Y, b.Y) > pm.Y || Math.Max(a.Y, b.Y) < pm.Y)
            {
                continue;
            }
            double x = a.X + (pm.Y - a.Y) * (b.X - a.X) / (b.Y - a.Y);
            if (x >= pm.X && x < bestX)
            {
                bestX = x;
                best = points[outline[i]].X > points[outline[(i + 1) % outline.Count]].X ? i : (i + 1) % outline.Count;
            }
        }
        if (best < 0)
        {
            best = 0;
        }
        else
        {
            var pp = points[outline[best]];
            (double X, double Y) pi = (bestX, pm.Y);
            double bestTan = double.PositiveInfinity;
            for (int i = 0; i < outline.Count; i++)
            {
                var p = points[outline[i]];
                var prev = points[outline[(i + outline.Count - 1) % outline.Count]];
                var next = points[outline[(i + 1) % outline.Count]];
                if (i == best || p.X < pm.X || Cross(prev, p, next) >= 0)
                {
                    continue;
                }
                bool inside = pp.Y >= pm.Y ? InTriangle(pm, pi, pp, p) : InTriangle(pm, pp, pi, p);
                double tan = Math.Abs(p.Y - pm.Y) / Math.Max(p.X - pm.X, double.Epsilon);
                if (inside && tan < bestTan)
                {
                    bestTan = tan;
                    best = i;
                }
            }
        }

        var joined = new List<int>(outline.Count + hole.Count + 2);
        joined.AddRange(outline.Take(best + 1));
        for (int i = 0; i <= hole.Count; i++)
        {
            joined.Add(hole[(m + i) % hole.Count]);
        }
        joined.AddRange(outline.Skip(best));
        return joined;
    }

    /// <summary>Cuts off convex corners holding no other vertex until three are left.</summary>
    private static IEnumerable<(int, int, int)> ClipEars((double X, double Y)[] points, List<int> polygon)
    {
        var ring = new List<int>(polygon);
        int stall = 0;
        for (int i = 0; ring.Count > 3;)
        {
            i %= ring.Count;
            int a = ring[(i + ring.Count - 1) % ring.Count], b = ring[i], c = ring[(i + 1) % ring.Count];
            bool ear = Cross(points[a], points[b], points[c]) >= 0 || stall > ring.Count;
            for (int k = 0; ear && stall <= ring.Count && k < ring.Count; k++)
            {
                var p = points[ring[k]];
                if (p != points[a] && p != points[b] && p != points[c] && InTriangle(points[a], points[b], points[c], p))
                {
                    ear = false;
                }
            }
            if (ear)
            {
                yield return (a, b, c);
                ring.RemoveAt(i);
                stall = 0;
            }
            else
            {
                i++;
                stall++;
            }
        }
        if (ring.Count == 3)
        {
            yield return (ring[0], ring[1], ring[2]);
        }
    }
}
