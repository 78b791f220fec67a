/*
 * Describes one room for reporting: its identifiers, floor level, optional type, geometry, the
 * assumptions applied, and a sequence of analysis results.
 */
using System.Collections.Immutable;
namespace Eltador.BuildingPerformance;

public record RoomReport
{
    public required RoomId RoomId { get; init; }

    public required BuildingId BuildingId { get; init; }

    public required int FloorLevel { get; init; }

    public required RoomType? RoomType { get; init; }

    public required double FloorArea { get; init; }

    public required double ExternalGlazingArea { get; init; }

    public required double ExternalWallArea { get; init; }

    public required double Volume { get; init; }

    public required RoomAssumptionReport Assumptions { get; init; }

    /// <summary>
    /// Nothing here fixes the length or order of the entries, and under record equality this member
    /// compares by array reference rather than by contents.
    /// </summary>
    public required ImmutableArray<RoomAnalysisReport> Monthly { get; init; }
}
