using System.Collections.Immutable;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace Eltador.BuildingPerformance.Cli;

public class AnalysisResultVars
{
	/// <summary>
	/// Named literals let NaN and Infinity results serialize instead of failing.
	/// </summary>
	public static JsonSerializerOptions SerializerOptions { get; } = new(JsonSerializerOptions.Default)
	{
		NumberHandling = JsonNumberHandling.AllowNamedFloatingPointLiterals,
	};

    /// <summary>
    /// Gets the building colour ratings benchmark values according to the CIBSE TM 46 (decile) and TM 54 (quartile) standards.
    /// </summary>
    public required ImmutableArray<double> BenchmarkDeciles { get; init; }

	/// <summary>
	/// Gets the total net building energy demand, measured in Kilowatt-hours per square meter per annum (kWh/m²/a).
	/// </summary>
	public required double TotalEnergy { get; init; }

	/// <summary>
	/// Peak totals have no unit stated here, unlike the per-area energy totals.
	/// </summary>
	public required double TotalPeakLoad { get; init; }
	public required double TotalHeatingPeak { get; init; }
	public required double TotalCoolingPeak { get; init; }

	/// <summary>
	/// Gets the total annual building carbon emission, measured in Kilograms of CO₂ per square meter per annum (kg/m²/a).
	/// </summary>
	public required double TotalCarbonEmission { get; init; }

	/// <summary>
	/// Gets the total annual lighting energy demand, measured in Kilowatt-hours per square meter per annum (kWh/m²/a).
	/// </summary>
	public required double TotalLighting { get; init; }

	/// <summary>
	/// Gets the total annual space heating energy demand, measured in Kilowatt-hours per square meter per annum (kWh/m²/a).
	/// </summary>
	public required double TotalSpaceHeating { get; init; }

	/// <summary>
	/// Gets the total annual space cooling energy demand, measured in Kilowatt-hours per square meter per annum (kWh/m²/a).
	/// </summary>
	public required double TotalSpaceCooling { get; init; }

	/// <summary>
	/// Gets the total annual water heating energy demand, measured in Kilowatt-hours per square meter per annum (kWh/m²/a).
	/// </summary>
	public required double TotalWaterHeating { get; init; }

	/// <summary>
	/// Gets the total annual equipment energy demand, measured in Kilowatt-hours per square meter per annum (kWh/m²/a).
	/// </summary>
	public required double TotalEquipment { get; init; }

	/// <summary>
	/// Per-building, per-floor and per-room results; each entry carries its own Index.
	/// </summary>
	public required ImmutableArray<BuildingAnalysisResultVars> Buildings { get; init; }
	public required ImmutableArray<FloorAnalysisResultVars> Floors { get; init; }
	public required ImmutableArray<RoomAnalysisResultVars> Rooms { get; init; }

    /// <summary>
    /// Reference days for HottestDayComfort and ColdestDayComfort on each room.
    /// </summary>
    public required DateOnly HottestDay { get; init; }
    public required DateOnly ColdestDay { get; init; }

}

public class BuildingAnalysisResultVars
{
	public required int Index { get; init; }
	/// <summary>
	/// Unlike the other results, the comfort counts are settable after construction.
	/// </summary>
	public required int ComfortableRoomCount { get; set; }
	public required ImmutableArray<int> MonthlyComfortableRoomCount { get; set; }
}

public class FloorAnalysisResultVars
{
	public required int Index { get; init; }
}

public class RoomAnalysisResultVars
{
	/// <summary>
	/// Rooms are keyed by Index.
	/// </summary>
	public required int Index { get; init; }
	public required double HeatingEnergy { get; init; }
	public required double CoolingEnergy { get; init; }
	public required double PeakLoad { get; init; }
	public required double HeatingPeak { get; init; }
	public required double CoolingPeak { get; init; }
	public required double SolarGain { get; init; }
    public required double InternalGain { get; init; }

    // comfort distribution
    public required ComfortDistribution? AnnualComfort { get; init; }

    //hottest day ComfortDistribution
    public required ComfortDistribution? HottestDayComfort { get; init; }

    //coldest day ComfortDistribution
    public required ComfortDistribution? ColdestDayComfort { get; init; }

}
