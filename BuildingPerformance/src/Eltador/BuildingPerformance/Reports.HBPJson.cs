/*
 * Two immutable report shapes share an overview: a summary pairs it with model analysis, and a
 * detailed report adds model and per-room data.
 */
using System.Collections.Immutable;

namespace Eltador.BuildingPerformance;

public record SummaryReport
{
    /// <summary>
    /// Required init-only members must be set in every object initializer or compilation fails.
    /// </summary>
    public required OverviewReport Overview { get; init; }
    public required ModelAnalysisReport Model { get; init; }
}

public record DetailedReport
{
    public required OverviewReport Overview { get; init; }
    public required ModelReport Model { get; init; }
    public required ImmutableArray<RoomReport> Rooms { get; init; }
}
