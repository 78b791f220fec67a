/*
 * Keeps room IDs stable across repeated room detections by matching each new room shell against
 * stored room outlines. Rediscover builds a fingerprint for every shell: the outline of its
 * highest upward-facing surface, cut down to at most MaxFloorPoints vertices, plus the floor
 * elevation and grid origin. Every known fingerprint is then compared with every current one on
 * about the same floor by polygon overlap. Pairs are taken greedily from the highest relative
 * overlap, each previous ID used at most once, and unmatched rooms get fresh IDs whose
 * fingerprints are stored. ResetFromPersistentData replaces both the stored fingerprints and the
 * ID counter.
 */
using System.Collections.Immutable;
using Clipper2Lib;
using Eltador.BuildingPerformance.RoomDetection;
using Eltador.BuildingPerformance.RoomDetection.Common;
using Eltador.BuildingPerformance.RoomDetection.Shells;
using GlmSharp;

namespace Eltador.BuildingPerformance;

public class RoomRediscovery : IRoomRediscovery
{
    private ILogger logger;
    internal const int MaxFloorPoints = 80;
    /// <summary>
    /// Largest elevation gap still treated as the same floor, e.g. 3.0 and 3.5 are compared but 3.0
    /// and 3.8 are not.
    /// </summary>
    private const double MaxDistanceBetweenSameFloors = 0.7;

    /// <summary>
    /// Grows by one per unmatched room, so IDs are not handed out twice within one instance.
    /// </summary>
    private long _nextRoomId;
    /// <summary>
    /// Only rooms that get a new ID are added here, so a matched room keeps its first stored
    /// fingerprint.
    /// </summary>
    private Dictionary<RoomId, RoomFingerprint> _knownFingerprints;

    public RoomRediscovery(ILogger logger)
    {
        this.logger = logger;
        _nextRoomId = 1;
        _knownFingerprints = [];
    }

    public IReadOnlyDictionary<RoomId, RoomFingerprint> KnownFingerprints => _knownFingerprints;
    
    public void ResetFromPersistentData(IReadOnlyDictionary<RoomId, PersistentRoomData> data)
    {
        // The next ID continues after the largest loaded one, e.g. keys 3 and 7 give 8.
        _nextRoomId = data.Keys.DefaultIfEmpty().Max(x => x.Id) + 1;
        _knownFingerprints = data.ToDictionary(x => x.Key, x => x.Value.Fingerprint);
        logger.LogDebug($"Loaded {_knownFingerprints.Count} fingerprints");
    }

    public RoomId[] Rediscover(IReadOnlyList<RoomShell> shells, IReadOnlyList<Floor> floors, IReadOnlyList<int> floorIndices, dvec3 gridOrigin)
    {
        // Kept so the log can report how many IDs this call allocated.
        var previousId = _nextRoomId;

        var currentFingerprints = GetFingerprints(shells, floors, floorIndices, gridOrigin);

        var ids = GetIds(currentFingerprints);

        logger.LogDebug($"Found {ids.Length} rooms, {_nextRoomId - previousId} new ones starting at {new RoomId(previousId)}");

        return ids;
    }

    private static RoomFingerprint[] GetFingerprints(IReadOnlyList<RoomShell> shells, IReadOnlyList<Floor> floors, IReadOnlyList<int> floorIndices, dvec3 gridOrigin)
    {
        // floorIndices must line up with shells by index, since floorIndices[i] picks the floor
        // for shells[i].
        return shells.Select((s,i) => GenerateFingerprint(s, floors[floorIndices[i]].Elevation, gridOrigin)).ToArray();
    }

    private RoomId[] GetIds(RoomFingerprint[] currentFingerprints)
    {
        using var trace = PerfSession.Global?.StartTrace();
        
        var overlaps = new List<(RoomId PreviousId, int CurrentIndex, double Overlap)>();

        // find overlaps with prev fingerprints
        foreach (var (prevId, prevFingerprint) in _knownFingerprints)
        {
            for (int i = 0; i < currentFingerprints.Length; i++)
            {
                if (Math.Abs(prevFingerprint.FloorElevation - currentFingerprints[i].FloorElevation) > MaxDistanceBetweenSameFloors)
                {
                    continue;
                }

                // The current outline is shifted by the xy difference of the two origins so both
                // outlines are compared in the previous fingerprint's frame.
                var absoluteIntersection =
                    IntersectionArea(
                        prevFingerprint.Points,
                        currentFingerprints[i].Points,
                        (currentFingerprints[i].OriginInVoxels - prevFingerprint.OriginInVoxels).xy);
                if (absoluteIntersection == 0)
                {
                    continue;
                }

                // Dividing by the larger area makes a small room inside a big one score low, e.g.
                // 10 of 40 gives 0.25.
                var relativeIntersection = absoluteIntersection / Math.Max(
                    GetArea(prevFingerprint.Points),
                    GetArea(currentFingerprints[i].Points));
                overlaps.Add((prevId, i, relativeIntersection));
            }
        }

        // Sorts from highest to lowest overlap so the strongest pairs are claimed first.
        overlaps.Sort((t1, t2) => Math.Sign(t2.Overlap - t1.Overlap));
        
        var corresponding = new RoomId[currentFingerprints.Length];
        var correspondingFound = new bool[currentFingerprints.Length];
        var usedPreviousIds = new HashSet<RoomId>();
        // Once a previous ID or a current room is paired, later weaker pairs involving either are
        // skipped.
        foreach (var (prevId, currInd, _) in overlaps)
        {
            if (usedPreviousIds.Contains(prevId) || correspondingFound[currInd])
            {
                continue;
            }

            corresponding[currInd] = prevId;
            usedPreviousIds.Add(prevId);
            correspondingFound[currInd] = true;
        }

        // add new IDs if no corresponding ones found
        for (int i = 0; i < corresponding.Length; i++)
        {
            if (!correspondingFound[i])
            {
                // Storing the fingerprint lets later calls match this room to the same ID.
                corresponding[i] = new RoomId(_nextRoomId++);
                _knownFingerprints.Add(corresponding[i], currentFingerprints[i]);
            }
        }
        
        return corresponding;
    }

    private static double IntersectionArea(ImmutableArray<dvec2> poly1, ImmutableArray<dvec2> poly2, dvec2 shift2)
    {
        // The result can hold several paths, so their areas are summed.
        PathsD intersections = Clipper.Intersect(new PathsD()
        {
            new PathD(poly1.Select(p => new PointD(p.x, p.y)))
        }, new PathsD()
        {
            new PathD(poly2.Select(p => new PointD(p.x + shift2.x, p.y + shift2.y)))
        }, FillRule.NonZero);
        
        return intersections.Sum(Clipper.Area);
    }

    private static RoomFingerprint GenerateFingerprint(RoomShell shell, double floorElevation, dvec3 gridOrigin)
    {
        // The floor is the upward-facing surface whose first vertex is highest.
        var floor = shell.Surfaces
            .Where(s => s.Direction == Direction.Up)
            .MaxBy(s => s.Vertices[0].z)!;
        var points = floor.Vertices.Select(v => v.xy).ToList();
        // Each pass removes one vertex until the outline has at most MaxFloorPoints.
        while (points.Count > MaxFloorPoints)
            SimplifyOnce(points);

        return new RoomFingerprint(points.ToImmutableArray(), floorElevation, gridOrigin);
    }

    /// <summary>
    /// Removes the vertex whose triangle with its two neighbours has the smallest area, so a
    /// collinear vertex (area zero) goes first.
    /// </summary>
    private static void SimplifyOnce(List<dvec2> polygon)
    {
        var minTriangleArea = double.MaxValue;
        var minTriangleAreaIndex = -1;
        
        for (var i = 0; i < polygon.Count; i++)
        {
            var p1 = polygon[i];
            // Indices wrap, so vertex 0 uses the last vertex as its predecessor.
            var p0 = polygon[(i - 1 + polygon.Count) % polygon.Count];
            var p2 = polygon[(i + 1) % polygon.Count];

            var triangleAreaX2 = Math.Abs(dvec2.Cross(p1 - p0, p2 - p1));

            if (triangleAreaX2 < minTriangleArea)
            {
                minTriangleArea = triangleAreaX2;
                minTriangleAreaIndex = i;
            }
        }
        
        polygon.RemoveAt(minTriangleAreaIndex);
    }

    /// <summary>
    /// Shoelace formula giving signed area: unit square (0,0),(1,0),(1,1),(0,1) gives cross terms
    /// 0, 1, 1, 0, so 2 / 2 = 1.
    /// </summary>
    static double GetArea(IList<dvec2> polygon)
    {
        double area = dvec2.Cross(polygon[^1], polygon[0]);
        for (int i = 0; i < polygon.Count - 1; i++)
        {
            area += dvec2.Cross(polygon[i], polygon[i + 1]);
        }
        return area / 2;
    }
}
