/*
 * Pairs a model's assumptions with its monthly analysis results, both required.
 */
using System.Collections.Immutable;

namespace Eltador.BuildingPerformance;

public record ModelReport
{
    public required ModelAssumptionReport Assumptions { get; init; }

    public required ImmutableArray<ModelAnalysisReport> Monthly { get; init; }
}
