/*
 * Bundles the room-detection outputs: world space, floors, clusters, room shells, and integer
 * building and floor index arrays.
 */
using System.Collections.Immutable;


namespace Eltador.BuildingPerformance.RoomDetection;

using Shells;

public readonly record struct RoomDetectionResult(WorldSpace Space, ImmutableArray<Floor> Floors,
    ImmutableArray<Cluster> Clusters, ImmutableArray<RoomShell> Shells, ImmutableArray<int> BuildingIndices, ImmutableArray<int> FloorIndices);
