using System.Collections.Immutable;

namespace Eltador.BuildingPerformance;

/// <summary>
///     Rooms detected in some <see cref="World"/>.
/// </summary>
/// <param name="Rooms">
///     List of all rooms across all buildings and floors of the detected world.
/// </param>
/// <param name="Floors">
///     List of all floors across all buildings of the detected world.
/// </param>
/// <param name="Buildings">
///     List of all buildings in the detected world.
/// </param>
public readonly record struct RoomDetectionResult(ImmutableArray<DetectedRoom> Rooms, ImmutableArray<DetectedFloor> Floors,
    ImmutableArray<DetectedBuilding> Buildings);
