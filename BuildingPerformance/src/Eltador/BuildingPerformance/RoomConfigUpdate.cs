namespace Eltador.BuildingPerformance;

/// <summary>
///     Update configuration for a single room.
/// </summary>
/// <param name="Id">
///     ID of the room to update.
/// </param>
/// <param name="Name">
///     Name to set.
/// </param>
/// <param name="Type">
///     Type to set.
/// </param>
public readonly record struct RoomConfigUpdate(RoomId Id, string? Name, RoomType? Type);
