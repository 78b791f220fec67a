/*
 * Describes a building and when the report was made: its location, type, age, sizes and counts.
 * Every property is required and can only be set through an object initializer.
 */
namespace Eltador.BuildingPerformance;

public record OverviewReport
{
    public required DateTime TimestampUtc { get; init; }

    public required GeoLocation GeoLocation { get; init; }

    public required BuildingType BuildingType { get; init; }

    public required int YearOfConstruction { get; init; }

    /// <summary>
    /// Required yet nullable: an initializer must set it, though null is accepted.
    /// </summary>
    public required int? YearOfLastRenovation { get; init; }

    public required double FloorArea { get; init; }

    public required double ExternalGlazingArea { get; init; }

    public required double ExternalWallArea { get; init; }

    public required double Volume { get; init; }

    public required int BuildingCount { get; init; }

    public required int FloorCount { get; init; }

    public required int RoomCount { get; init; }
}
