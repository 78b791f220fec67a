/*
 * Holds one room's heating and cooling energy with their peaks, its solar and internal gains, and
 * an optional comfort distribution.
 */
namespace Eltador.BuildingPerformance;

public record RoomAnalysisReport
{
    public required double HeatingEnergy { get; init; }

    public required double HeatingEnergyPeak { get; init; }

    public required double CoolingEnergy { get; init; }

    public required double CoolingEnergyPeak { get; init; }

    public required double SolarGains { get; init; }

    public required double InternalGains { get; init; }

    /// <summary>
    /// Required but nullable: every initializer must set it, yet null is allowed.
    /// </summary>
    public required ComfortDistribution? Comfort { get; init; }
}
