/*
 * Turns the axis-aligned quads of a shell result into merged planar surfaces with holes and
 * openings. FromShellResult first scans every surface quad edge for places where four quads meet
 * along the same line. It then uses Clipper to union the surface quads and the opening quads of
 * each plane into polygon trees, and turns each outer ring with its holes into a SurfacePolygon
 * whose area is the sum of the source quads it covers. Each opening polygon is attached to the
 * surface polygon that contains it, and the touching points are spliced into matching surface
 * edges. Finally, all loops are projected into 3D and shifted by the voxel origin.
 */
using System;
using System.Collections.Generic;
using System.Collections.Immutable;
using System.Diagnostics;
using System.Linq;
using System.Text;
using System.Text.Json.Serialization;
using Clipper2Lib;
using Eltador.BuildingPerformance.RoomDetection.Common;
using Eltador.BuildingPerformance.RoomDetection.Shells;
using GlmSharp;

namespace Eltador.BuildingPerformance.RoomDetection;

/// <summary>
/// Vertices is the outer loop in space, Holes are loops cut out of it, and Openings are loops
/// inside it; SurfaceArea sums the covered source quads and OpeningArea sums the attached openings.
/// </summary>
public record struct Surface(
    ImmutableArray<dvec3> Vertices,
    ImmutableArray<ImmutableArray<dvec3>> Holes,
    ImmutableArray<ImmutableArray<dvec3>> Openings,
    Direction Direction,
    SurfaceArea SurfaceArea,
    SurfaceArea OpeningArea
)
{
    /// <summary>
    /// Derived from Direction on every access, so it is kept out of JSON and only Direction is
    /// serialized.
    /// </summary>
    [JsonIgnore]
    public ivec3 Normal { get => Directions.ToVecI(Direction); }

    /// <summary>
    /// Divisor applied to the integer edge positions found in CollectPreliminaryNonManifoldData to
    /// produce the touching points checked against each plane.
    /// </summary>
    public const int PrecisionUpscale = 10;

    public static ImmutableArray<Surface> FromShellResult(ShellBuilderResult shells, ivec3 voxelOrigin)
    {
        var builder = ImmutableArray.CreateBuilder<Surface>();

        // Computed once across all planes, because a touching point comes from edges of quads on
        // several planes and is later matched against each plane.
        HashSet<dvec3> touchingPoints = CollectPreliminaryNonManifoldData(shells.Surfaces);
        Dictionary<IntPlane, List<SurfacePolygon>> surfaceLayers = CombineQuads(shells.Surfaces);
        Dictionary<IntPlane, List<SurfacePolygon>> openingLayers = CombineQuads(shells.Openings);

        foreach ((IntPlane plane, List<SurfacePolygon> surfaces) in surfaceLayers)
        {
            // Removing the entry hands this plane's opening polygons to this loop alone; whatever
            // is left in openingLayers afterwards belongs to planes without surfaces.
            openingLayers.Remove(plane, out List<SurfacePolygon>? openings);
            // The raw opening quads are needed to rebuild openings that have holes; the indexer is
            // only reached when this plane has openings.
            List<ShellQuad> openingQuads = openings is not null ? shells.Openings[plane] : [];
            foreach (SurfacePolygon polygon in surfaces)
            {
                var openingPolys = ImmutableArray.CreateBuilder<ImmutableArray<dvec3>>();
                SurfaceArea openingArea = SurfaceArea.Empty;

                // If there is no polygon in openings, no need for area calculation and sorting
                if (openings is not null)
                {
                    // Find the polygons that lie in the solid
                    List<SurfacePolygon> mergeableOpenings = openings
                        .Where(x => IsFullyContained(x.Poly, polygon.Poly)
                                    && polygon.Holes.All(h => !IsFullyContained(x.Poly, h)))
                        .ToList();

                    // Merging two polygons might clear out the ones in the list
                    // Therefore remove them now and let them be rebuilt based on openingQuads later on
                    foreach (SurfacePolygon opening in mergeableOpenings)
                        openings.Remove(opening);

                    // Calculate area and match original quads
                    foreach (SurfacePolygon opening in mergeableOpenings)
                    {
                        // The area comes from the merged opening polygon, which already summed its
                        // source quads, so rebuilding it from quads below does not change the
                        // total.
                        openingArea += opening.Area;
                        if (opening.Holes.Length > 0)
                        {
                            // Polygons with holes have to be rebuilt due to the quad generation and filtering distorting them
                            openingPolys.AddRange(openingQuads
                                .Where((o) => IsFullyContained(o.Points, opening.Poly))
                                .Select(o => ToSpace(o.Points, plane)));
                        }
                        else
                        {
                            // Without holes, the merged outline is used as a single opening loop.
                            // With holes, each contained source quad becomes its own loop, so the
                            // opening count can exceed the number of merged polygons.
                            openingPolys.Add(ToSpace(opening.Poly, plane));
                        }
                    }
                }

                foreach (dvec3 point in touchingPoints)
                {
                    // Only points lying in this plane can sit on this polygon's outline.
                    if (plane.ContainsPoint(point))
                    {
                        // Insert the point into the polygon
                        Point64 pointProjected = plane.ProjectToPlane(point);
                        for (int i = 0; i < polygon.Poly.Count; i++)
                        {
                            Point64 point1 = polygon.Poly[i];
                            Point64 point2 = polygon.Poly[(i + 1) % polygon.Poly.Count];
                            // Edges are axis-aligned, so only vertical and horizontal cases are
                            // tested; with integer coordinates the epsilon amounts to exact
                            // equality.
                            if (Math.Abs(point1.X - point2.X) < CompareEps)
                            {
                                // Vertical line
                                if (Math.Abs(point1.X   - pointProjected.X) < CompareEps
                                    && (pointProjected.Y - point1.Y) * (pointProjected.Y - point2.Y) < 0)
                                {
                                    // The product is negative only when the point lies strictly
                                    // between the endpoints, so existing vertices are never
                                    // duplicated. Inserting at i+1 splits the edge in two, and the
                                    // break limits each point to one insertion per polygon.
                                    polygon.Poly.Insert(i + 1, pointProjected);
                                    break;
                                }
                            }
                            else if (Math.Abs(point1.Y - point2.Y) < CompareEps)
                            {
                                // Horizontal line
                                if (Math.Abs(point1.Y - pointProjected.Y) < CompareEps
                                    && (pointProjected.X - point1.X) * (pointProjected.X - point2.X) < 0)
                                {
                                    polygon.Poly.Insert(i + 1, pointProjected);
                                    break;
                                }
                            }
                        }
                    }
                }

                // Built after the insertions, so the shared outline carries the touching points as
                // extra vertices.
                Surface surface = new Surface(
                    ToSpace(polygon.Poly, plane),
                    polygon.Holes.Select(h => ToSpace(h, plane)).ToImmutableArray(), 
                    [.. openingPolys], 
                    plane.Direction,
                    polygon.Area, 
                    openingArea);
                builder.Add(surface);
            }

            // Every opening on a surfaced plane is expected to have been claimed by one of its
            // polygons.
            Contract.Assert(openings is null or { Count: 0 });
        }

        return builder.ToImmutable();

        // Projects path into the 3D space and shifts it appropriately
        ImmutableArray<dvec3> ToSpace(Path64 path, IntPlane parentPlane)
        {
            var builder = ImmutableArray.CreateBuilder<dvec3>(path.Count);
            foreach (Point64 point in path)
                builder.Add(parentPlane.ProjectToSpace(point) + (dvec3)voxelOrigin);
            return builder.MoveToImmutable();
        }
    }

    /// <summary>
    /// Record ToString uses this, so printed surfaces show counts of vertices, holes and openings
    /// instead of the full arrays.
    /// </summary>
    private bool PrintMembers(StringBuilder builder)
    {
        builder.Append("Direction: ").Append(Direction).Append(", ");
        builder.Append("Normal: (").Append(Normal).Append("), ");
        builder.Append("Vertices: ").Append(Vertices.Length).Append(", ");
        builder.Append("Holes: ").Append(Holes.Length).Append(", ");
        builder.Append("Opening: ").Append(Openings.Length);
        return true;
    }

    private static bool IsFullyContained(Path64 inner, Path64 outer)
    {
        // If any point of inner lies in the hole, there's no overlap
        // Therefore: iff some point of inner lies outside the hole, there's some overlap
        foreach (Point64 point in inner)
        {
            // Decides on the first point that is strictly inside or strictly outside; points on
            // outer's boundary are skipped. For example, a quad sharing one edge with outer is
            // decided by its first corner off that edge.
            switch (Clipper.PointInPolygon(point, outer))
            {
                case PointInPolygonResult.IsInside:
                    // this point is in outer
                    return true;
                case PointInPolygonResult.IsOutside:
                    // this point cannot be in outer
                    return false;
            }
        }

        // All inner points lie on the polygons edge, this is indecisive
        // Checking if the lines in the edge interpolate somehow
        for (int v = -1; v <= 1; v+=2)
        for (int h = -1; h <= 1; h+=2)
        {
            // Tries the four diagonal neighbours of the first vertex in order (-1,-1), (-1,1),
            // (1,-1), (1,1). For the square (0,0)-(10,10) only (1,1) lies inside inner, and that
            // interior point is then tested against outer.
            var innerInteriorPoint = new Point64(inner[0].X + v, inner[0].Y + h);
            if (Clipper.PointInPolygon(innerInteriorPoint, inner) == PointInPolygonResult.IsInside)
            {
                return Clipper.PointInPolygon(innerInteriorPoint, outer) is not PointInPolygonResult.IsOutside;
            }
        }
        
        // Reached only when no diagonal neighbour of inner[0] falls inside inner, which happens
        // for loops with no interior next to that vertex.
        throw new UnreachableException("Probably degenerate polyloops as parameters?");
    }

    private static Dictionary<IntPlane, List<SurfacePolygon>> CombineQuads(
        Dictionary<IntPlane, List<ShellQuad>> quadLayers)
    {
        var resultLayers = new Dictionary<IntPlane, List<SurfacePolygon>>();

        foreach ((IntPlane plane, List<ShellQuad> quads) in quadLayers)
        {
            // Adjacent and overlapping quads of one plane collapse into outlines; the tree's
            // top-level children are outer rings.
            PolyTree64 tree = MergePlane(quads);
            var polygons = new List<SurfacePolygon>();
            foreach (PolyPath64 child in tree)
            {
                // Each top-level outer ring, together with any islands nested in its holes,
                // becomes one or more SurfacePolygons.
                ExtractSurface(quads, child, polygons);
            }

            resultLayers.Add(plane, polygons);
        }

        return resultLayers;
    }

    private static PolyTree64 MergePlane(IEnumerable<ShellQuad> paths)
    {
        var clipper = new Clipper64();

        foreach (ShellQuad quad in paths)
        {
            clipper.AddSubject(quad.Points);
        }

        var tree = new PolyTree64();
        // The union result is required to succeed; under NonZero filling, any covered cell counts
        // as filled.
        Contract.Assert(clipper.Execute(ClipType.Union, FillRule.NonZero, tree));
        // The tree root is expected to carry no polygon of its own, with all rings among its
        // children.
        Contract.Assert(tree.Polygon is null);

        return tree;
    }


    private static void ExtractSurface(IReadOnlyCollection<ShellQuad> sourceQuads, PolyPath64 combinedQuadTree, List<SurfacePolygon> outputSurfaces)
    {
        // In a PolyTree, the children of an outer ring are its holes, and the children of a hole
        // are islands lying inside it.
        ImmutableArray<Path64>.Builder holesInPath = ImmutableArray.CreateBuilder<Path64>(combinedQuadTree.Count);
        foreach (PolyPath64 path in combinedQuadTree)
        {
            foreach (PolyPath64 holeQuad in path)
            {
                // Islands inside a hole are separate surfaces, so they are added to the output
                // before the polygon that surrounds them.
                ExtractSurface(sourceQuads, holeQuad, outputSurfaces);
            }

            holesInPath.Add(path.Polygon!);
        }

        // The area is summed from the original quads instead of the polygon, counting only quads
        // inside the outer ring and outside every hole. Aggregate has no seed, so at least one
        // quad has to match.
        SurfaceArea thisArea = sourceQuads
            .Where(q => IsFullyContained(q.Points, combinedQuadTree.Polygon!) &&
                        holesInPath.All(h => !IsFullyContained(q.Points, h)))
            .Select(q => q.Area)
            .Aggregate((a, b) => a + b);

        outputSurfaces.Add(new SurfacePolygon(
            Poly: combinedQuadTree.Polygon!,
            Holes: holesInPath.DrainToImmutable(),
            Area: thisArea));
    }

    private record struct SurfacePolygon(Path64 Poly, ImmutableArray<Path64> Holes, SurfaceArea Area);

    private readonly record struct AxisAlignedLine(ivec3 ReferencePoint, ivec3 Axis)
    {
        /// <summary>
        /// Maps an edge to the infinite line carrying it: the varying coordinate is zeroed in the
        /// reference point and becomes the axis. For example, (2,3,5) and (2,3,9) give reference
        /// (2,3,0) with axis Z.
        /// </summary>
        public static AxisAlignedLine FromTwoPoints(ivec3 p1, ivec3 p2)
        {
            // Check last directions first, as we project toward XY and most surfaces might be axis aligned
            bvec3 diff = ivec3.Equal(p1, p2);
            if (diff is { x: true, y: true, z: false }) 
                return new AxisAlignedLine(new ivec3(p1.x, p1.y, 0), ivec3.UnitZ);
            else if (diff is { x: true, y: false, z: true }) 
                return new AxisAlignedLine(new ivec3(p1.x, 0, p1.z), ivec3.UnitY);
            else if (diff is { x: false, y: true, z: true }) 
                return new AxisAlignedLine(new ivec3(0, p1.y, p1.z), ivec3.UnitX);
            else
                throw new Exception("Two points do not lie on the aligned line or coincide");
        }
    }

    private const double CompareEps = 1E-6;

    private static HashSet<dvec3> CollectPreliminaryNonManifoldData(
        Dictionary<IntPlane, List<ShellQuad>> quadLayers)
    {
        // For each line, holds interval events: +1 where an edge starts along the axis and -1
        // where it ends.
        var lineHistory = new Dictionary<AxisAlignedLine, List<(int pos, int mod)>>();

        foreach ((IntPlane plane, List<ShellQuad> quads) in quadLayers)
        {
            foreach (ShellQuad quad in quads)
            {
                // Works in unscaled integer space so that edges from different planes lying on the
                // same line produce equal keys.
                ivec3[] points = quad.Points.Select(p => (ivec3)plane.ProjectToSpaceUnscaled(p)).ToArray();
                for (var i = 0; i < points.Length; i++)
                {
                    ivec3 pointA = points[i];
                    ivec3 pointB = points[(i + 1) % points.Length];

                    AxisAlignedLine line = AxisAlignedLine.FromTwoPoints(pointA, pointB);
                    // The endpoint positions are measured along the line's axis; swapping them
                    // makes each edge an interval going from low to high.
                    int minDistance = ivec3.Dot(line.Axis, pointA);
                    int maxDistance = ivec3.Dot(line.Axis, pointB);
                    if (minDistance > maxDistance)
                        (minDistance, maxDistance) = (maxDistance, minDistance);

                    if (!lineHistory.TryGetValue(line, out List<(int pos, int mod)>? value))
                        value = lineHistory[line] = [];
                    value.Add((minDistance, 1));
                    value.Add((maxDistance, -1));
                }
            }
        }

        var touchingPoints = new HashSet<dvec3>();
        foreach ((AxisAlignedLine line, List<(int pos, int mod)> events) in lineHistory)
        {
            // At equal positions, -1 sorts before +1, so edges that merely meet end to end never
            // raise the count.
            events.Sort((p1, p2) => p1.pos != p2.pos ? p1.pos - p2.pos : p1.mod - p2.mod);
            var validity = 0;
            foreach ((int pos, int mod) evt in events)
            {
                validity += evt.mod;
                // Fires when coverage rises to four, or falls from four to three. With four edges
                // along z 0..10 on one line, the fourth +1 at 0 and the first -1 at 10 each record
                // a point, marking both ends of the shared segment.
                if ((evt.mod == 1 && validity == 4) || (evt.mod == -1 && validity == 3))
                {
                    // Four quads are sharing an edge (or something like that)
                    // Record a point of this shared edge
                    touchingPoints.Add((dvec3)(evt.pos * line.Axis + line.ReferencePoint) / PrecisionUpscale);
                }
            }
        }

        return touchingPoints;
    }
}
