/*
 * Immutable value records for one room's analysis results: energy totals, peak loads, gains, and
 * optional comfort breakdowns.
 */
namespace Eltador.BuildingPerformance;

public readonly record struct AnalyzedRoom
(
    double HeatingEnergy,
    double CoolingEnergy,
    double PeakLoad,
    double HeatingPeak,
    double CoolingPeak,
    double SolarGains,
    double InternalGains,
    ComfortDistribution? AnnualComfort,
    ComfortDistribution? HottestDayComfort,
    ComfortDistribution? ColdestDayComfort
);

/// <summary>
/// Three-way comfort split, reported separately for the year, hottest day and coldest day.
/// </summary>
public readonly record struct ComfortDistribution
(
    double TooCold,
    double TooHot,
    double Comfortable
);
