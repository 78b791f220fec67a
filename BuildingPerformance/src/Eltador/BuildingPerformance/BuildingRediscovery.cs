/*
 * Gives each building found by the latest floor detection a lasting BuildingId by matching it
 * against remembered fingerprints, which are the floor ids each known building held.
 * ResetFromPersistentData seeds the fingerprints and the id counter from saved data. Each
 * Rediscover call then builds votes, assigns ids and replaces fingerprints, so its results depend
 * on earlier calls.
 */
using Eltador.BuildingPerformance.RoomDetection;
using Eltador.Integration.Extensions;

namespace Eltador.BuildingPerformance;

/// <summary>
/// Discovers resource ids.
/// Resource ids are remembered across analysis runs to keep previously established metadata intact.
/// </summary>
public class BuildingRediscovery : IBuildingRediscovery
{
    private readonly ILogger logger;

    private long _nextBuildingId;
    private Dictionary<BuildingId, BuildingFingerprint> _knownFingerprints;

    public BuildingRediscovery(ILogger logger)
    {
        this.logger = logger;

        _nextBuildingId = 1;
        _knownFingerprints = [];
    }

    public IReadOnlyDictionary<BuildingId, BuildingFingerprint> KnownFingerprints => _knownFingerprints;

    public void ResetFromPersistentData(IReadOnlyDictionary<BuildingId, PersistentBuildingData> data)
    {
        // Numbering continues after the highest saved id, so saved ids 3 and 7 give 8. With no
        // data, DefaultIfEmpty yields 0 and numbering starts at 1.
        _nextBuildingId = data.Keys.Select(x => x.Id).DefaultIfEmpty(0).Max() + 1;
        _knownFingerprints = data.ToDictionary(x => x.Key, x => x.Value.Fingerprint);
        logger.LogDebug($"Loaded {_knownFingerprints.Count} fingerprints");
    }

    public BuildingId[] Rediscover(IReadOnlyList<Floor> rediscoveredFloors, IReadOnlyList<FloorId> rediscoveredFloorIds)
    {
        long oldBuildingId = _nextBuildingId;
        // Building indices are taken as 0 to n-1, so the count is the highest index plus one. An
        // empty floor list makes Max throw.
        int rediscoveredCount = rediscoveredFloors.Max(floor => floor.Building) + 1;

        var votes = new List<int[]>();
        var candidateLookup = new Dictionary<BuildingId, int>();
        var candidates = new List<BuildingId>();

        for (int floorIndex = 0; floorIndex < rediscoveredFloorIds.Count; floorIndex++)
        {
            int rediscoveredBuilding = rediscoveredFloors[floorIndex].Building;
            foreach ((var candidate, var buildingFingerprint) in _knownFingerprints)
            {
                if (!buildingFingerprint.ContainedFloors.Contains(rediscoveredFloorIds[floorIndex]))
                    continue;
                // The ref points into the dictionary slot, so assigning candidateIndex below
                // records the new vote row for this known building.
                ref int candidateIndex =
                    ref candidateLookup.GetValueRefOrAddDefault(candidate, out bool existing);
                if (!existing)
                {
                    candidateIndex = votes.Count;
                    candidates.Add(candidate);
                    votes.Add(new int[rediscoveredCount]);
                }

                // If known building B held floors F1 and F2 and both now sit in rediscovered
                // building 0, B's row gets 2 votes in column 0.
                votes[candidateIndex][rediscoveredBuilding]++;
            }
        }

        int[] assignments = AssignmentsHelper.GetAuctionAssignments(rediscoveredCount, votes);

        var rediscoveredBuildings = new BuildingId[rediscoveredCount];
        for (int i = 0; i < assignments.Length; i++)
        {
            // A rediscovered building that the auction left unmatched (-1) takes the next fresh
            // id.
            rediscoveredBuildings[i] = assignments[i] == -1
                ? new BuildingId(_nextBuildingId++) : candidates[assignments[i]];
        }

        foreach (var buildingFloors in rediscoveredFloorIds.Zip(rediscoveredFloors)
            .GroupBy(x => x.Second.Building, x => x.First))
        {
            var building = rediscoveredBuildings[buildingFloors.Key];
            // Fingerprints of assigned ids are replaced, not merged. Known buildings left
            // unmatched keep their old fingerprints.
            _knownFingerprints[building] = new BuildingFingerprint([.. buildingFloors]);
        }

        logger.LogDebug($"Found {rediscoveredBuildings.Length} buildings, {_nextBuildingId - oldBuildingId} new ones starting at {new BuildingId(oldBuildingId)}");
        return rediscoveredBuildings;
    }
}
