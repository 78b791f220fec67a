/*
 * Holds the climate zone, standards and U-values a model assumed, all required.
 */
namespace Eltador.BuildingPerformance;

public record ModelAssumptionReport
{
    public required ClimateZone ClimateZone { get; init; }

    /// <summary>
    /// Record equality compares this array by reference, not by contents.
    /// </summary>
    public required string[] BuildingPerformanceStandards { get; init; }

    public required double GlazingUValue { get; init; }

    public required double ExternalWallsUValue { get; init; }

    public required double RoofingUValue { get; init; }
}
