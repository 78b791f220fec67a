/*
 * Defines value fingerprints for rooms, floors and buildings, and uses floor fingerprints to give
 * newly detected floors stable ids. FloorRediscovery keeps a map from floor id to the rooms last
 * seen on that floor. Rediscover counts, for each known floor and each new floor index, how many
 * of the new rooms that known floor already held. An auction assignment then picks at most one
 * known floor per index, and new ids are created for the rest. ResetFromPersistentData loads saved
 * state and moves the id counter past the saved ids.
 */
using System.Collections.Immutable;
using Eltador.Integration.Extensions;
using GlmSharp;

namespace Eltador.BuildingPerformance;

public readonly record struct RoomFingerprint(ImmutableArray<dvec2> Points, double FloorElevation, dvec3 OriginInVoxels) : IEquatable<RoomFingerprint>
{
    /// <summary>
    /// Points are compared in order, so the same outline starting at a different vertex is not
    /// equal.
    /// </summary>
    public bool Equals(RoomFingerprint other)
    {
        return FloorElevation.Equals(other.FloorElevation) &&
               OriginInVoxels.Equals(other.OriginInVoxels) &&
               Points.AsSpan().SequenceEqual(other.Points.AsSpan());
    }

    /// <summary>
    /// Only the first 16 points are hashed to bound the cost; equal values still share a hash,
    /// because equal sequences share their first 16 elements.
    /// </summary>
    public override int GetHashCode()
    {
        var hash = new HashCode();
        foreach (var point in Points.AsSpan(..Math.Min(Points.Length, 16)))
        {
            hash.Add(point);
        }

        hash.Add(FloorElevation);
        hash.Add(OriginInVoxels);
        return hash.ToHashCode();
    }
}

public readonly record struct FloorFingerprint(ImmutableArray<RoomId> ContainedRooms) : IEquatable<FloorFingerprint>
{
    public bool Equals(FloorFingerprint other)
    {
        // Room ids are compared in order, so the same rooms listed in a different order are not
        // equal.
        return ContainedRooms.AsSpan().SequenceEqual(other.ContainedRooms.AsSpan());
    }

    public override int GetHashCode()
    {
        var hash = new HashCode();
        foreach (var roomId in ContainedRooms.AsSpan(..Math.Min(ContainedRooms.Length, 16)))
        {
            hash.Add(roomId);
        }

        return hash.ToHashCode();
    }
}

public readonly record struct BuildingFingerprint(ImmutableArray<FloorId> ContainedFloors) : IEquatable<BuildingFingerprint>
{
    public bool Equals(BuildingFingerprint other)
    {
        return ContainedFloors.AsSpan().SequenceEqual(other.ContainedFloors.AsSpan());
    }

    public override int GetHashCode()
    {
        var hash = new HashCode();
        foreach (var floorId in ContainedFloors.AsSpan(..Math.Min(ContainedFloors.Length, 16)))
        {
            hash.Add(floorId);
        }

        return hash.ToHashCode();
    }
}

public class FloorRediscovery : IFloorRediscovery
{
    private readonly ILogger logger;

    private long _nextFloorId;
    /// <summary>
    /// Replaced as a whole by ResetFromPersistentData and updated floor by floor by Rediscover.
    /// </summary>
    private Dictionary<FloorId, FloorFingerprint> _knownFingerprints;

    public IReadOnlyDictionary<FloorId, FloorFingerprint> KnownFingerprints => _knownFingerprints;

    public FloorRediscovery(ILogger logger)
    {
        this.logger = logger;
        _nextFloorId = 1;
        _knownFingerprints = [];
    }

    public void ResetFromPersistentData(IReadOnlyDictionary<FloorId, PersistentFloorData> data)
    {
        // The next id is one above the highest saved id, e.g. saved ids 2 and 5 give 6; with no
        // data, DefaultIfEmpty supplies a default key so that Max still has an element.
        _nextFloorId = data.Keys.DefaultIfEmpty().Max(x => x.Id) + 1;
        _knownFingerprints = data.ToDictionary(x => x.Key, x => x.Value.Fingerprint);
        
        this.logger.LogDebug($"Loaded {_knownFingerprints.Count} fingerprints");
    }

    public FloorId[] Rediscover(IReadOnlyList<int> floorIndices, IReadOnlyList<RoomId> rediscoveredRooms)
    {
        var oldId = _nextFloorId;
        // floorIndices runs parallel to rediscoveredRooms, with one floor index per room; floors
        // are numbered 0 up to the maximum, and an empty list makes Max throw.
        var floorCount = floorIndices.Max() + 1;

        // Bid matrix with one row per known floor that holds any rediscovered room and one column
        // per floor index; e.g. a known floor with rooms A, B and C, and new floors 0 = {A, B} and
        // 1 = {C}, gives the row [2, 1].
        var bidsList = new List<int[]>();
        var rowByKnownFloorId = new Dictionary<FloorId, int>();
        var rowList = new List<FloorId>();

        for (var i = 0; i < rediscoveredRooms.Count; i++)
        {
            var floorIndex = floorIndices[i];

            foreach (var (knownFloorId, knownFingerprint) in _knownFingerprints)
            {
                var foundRoomId = rediscoveredRooms[i];
                if (knownFingerprint.ContainedRooms.Contains(foundRoomId))
                {
                    ref var row = ref rowByKnownFloorId.GetValueRefOrAddDefault(knownFloorId, out var exists);
                    if (!exists)
                    {
                        row = bidsList.Count;
                        rowList.Add(knownFloorId);
                        bidsList.Add(new int[floorCount]);
                    }

                    bidsList[row][floorIndex]++;
                }
            }
        }

        // Returns one entry per floor index, holding a row of the bid matrix or -1 where no known
        // floor is assigned.
        var assignments = AssignmentsHelper.GetAuctionAssignments(floorCount, bidsList);
        var result = new FloorId[floorCount];
        for (var assignmentIndex = 0; assignmentIndex < assignments.Length; assignmentIndex++)
        {
            var row = assignments[assignmentIndex];
            // if we got -1, no known fingerprint matched, so generate a new floor id
            result[assignmentIndex] = (row == -1 ? new FloorId(_nextFloorId++) : rowList[row]);
        }

        // Update known fingerprints with the rediscovered rooms
        foreach (var group in rediscoveredRooms
                     .Zip(floorIndices)
                     .GroupBy(x => x.Item2, x => x.Item1))
        {
            var newFpId = result[group.Key];
            _knownFingerprints[newFpId] = new FloorFingerprint(group.ToImmutableArray());
        }

        logger.LogDebug($"Found {result.Length} floors, {_nextFloorId - oldId} new ones starting at {new FloorId(oldId)}");
        return result;
    }
}
