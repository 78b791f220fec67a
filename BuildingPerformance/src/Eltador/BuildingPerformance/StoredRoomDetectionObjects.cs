/*
 * Value types for stored room detection results: immutable maps of rooms, floors and buildings
 * keyed by their ids, where each entry holds a name and a fingerprint. StoredDataChangedEventArgs
 * describes a change as added, modified and deleted sets for each kind, with deletions given by id
 * only. Store failures surface as WorldAnalysisStoreException.
 */
using System;
using System.Collections.Generic;
using System.Collections.Immutable;

namespace Eltador.BuildingPerformance;

public readonly record struct StoredRoomDetectionObjects(
    ImmutableDictionary<RoomId, PersistentRoomData> Rooms,
    ImmutableDictionary<FloorId, PersistentFloorData> Floors,
    ImmutableDictionary<BuildingId, PersistentBuildingData> Buildings
)
{
    /// <summary>
    /// Builds a new value on each access from the shared empty dictionaries. Because
    /// ImmutableDictionary compares by reference, two snapshots are equal only when they hold the
    /// same dictionary instances.
    /// </summary>
    public static StoredRoomDetectionObjects Empty =>
        new(
            ImmutableDictionary<RoomId, PersistentRoomData>.Empty,
            ImmutableDictionary<FloorId, PersistentFloorData>.Empty,
            ImmutableDictionary<BuildingId, PersistentBuildingData>.Empty
        );
}

/// <summary>
/// Type is nullable, so a stored room may have no room type.
/// </summary>
public readonly record struct PersistentRoomData(RoomId Id, string Name, RoomType? Type, RoomFingerprint Fingerprint);

public readonly record struct PersistentFloorData(FloorId Id, string Name, FloorFingerprint Fingerprint);

public readonly record struct PersistentBuildingData(BuildingId Id, string Name, BuildingFingerprint Fingerprint);

public class WorldAnalysisStoreException(string message) : Exception(message);

public class StoredDataChangedEventArgs : EventArgs
{
    public required IReadOnlyDictionary<RoomId, PersistentRoomData> AddedRooms { get; init; }

    public required IReadOnlyDictionary<RoomId, PersistentRoomData> ModifiedRooms { get; init; }

    public required IReadOnlyList<RoomId> DeletedRooms { get; init; }

    public required IReadOnlyDictionary<FloorId, PersistentFloorData> AddedFloors { get; init; }

    public required IReadOnlyDictionary<FloorId, PersistentFloorData> ModifiedFloors { get; init; }

    public required IReadOnlyList<FloorId> DeletedFloors { get; init; }

    public required IReadOnlyDictionary<BuildingId, PersistentBuildingData> AddedBuildings { get; init; }

    public required IReadOnlyDictionary<BuildingId, PersistentBuildingData> ModifiedBuildings { get; init; }

    public required IReadOnlyList<BuildingId> DeletedBuildings { get; init; }
}
