/*
 * Holds one set of energy results as an immutable record. Every property is required, so an object
 * initializer must set them all, and init accessors block later changes. Only energy use intensity
 * carries benchmarks; the rest are plain doubles.
 */
namespace Eltador.BuildingPerformance;

public record ModelAnalysisReport
{
    public required ValueWithBenchmarks EnergyUseIntensity { get; init; }

    public required double TotalEnergy { get; init; }

    public required double TotalEnergyPeak { get; init; }

    public required double HeatingEnergy { get; init; }

    public required double HeatingEnergyPeak { get; init; }

    public required double CoolingEnergy { get; init; }

    public required double CoolingEnergyPeak { get; init; }

    public required double LightingEnergy { get; init; }

    public required double DomesticHotWaterEnergy { get; init; }

    public required double EquipmentEnergy { get; init; }

    public required double CarbonEmission { get; init; }
}
