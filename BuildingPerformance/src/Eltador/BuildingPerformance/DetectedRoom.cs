using System.Diagnostics;

namespace Eltador.BuildingPerformance;

/// <summary>
///     Room detected in some <see cref="World"/>.
/// </summary>
/// <param name="Id">
///     ID of the room.
/// </param>
/// <param name="BuildingIndex">
///     Index of building this room is located in. Index <see cref="World.Buildings"/> to get building info.
/// </param>
/// <param name="FloorIndex">
///     Index of floor in building this room is located on. Index <see cref="DetectedBuilding.Floors"/> to get floor
///     info.
/// </param>
/// <param name="Name">
///     Room's name.
/// </param>
/// <param name="Type">
///     Room's type. <see langword="null"/> if no type has been set.
/// </param>
/// <param name="RoomTypeIsIgnored">
///     Whether <paramref name="Type"/> is ignored and overridden by something (building or floor). If
///     <paramref name="Type"/> is <see langword="null"/>, <paramref name="RoomTypeIsIgnored"/> is unspecified.
/// </param>
/// <param name="Geometry">
///     Room's transformation and geometry.
/// </param>
/// <param name="Area">
///     Room's footprint area. Units are unknown.
/// </param>
[DebuggerDisplay("{@Id} - {@BuildingIndex}/{@FloorIndex} {@Name}")]
public readonly record struct DetectedRoom(RoomId Id, int BuildingIndex, int FloorIndex, string Name, RoomType? Type,
    bool RoomTypeIsIgnored, RoomGeometry Geometry, double Area);
