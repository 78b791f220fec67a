/*
 * Reduces a simulation result to AnalysisResultVars: building-wide totals divided by 1000 into
 * kilowatts, peak loads with the time-step index where they occur, the hottest and coldest days,
 * and per-building, per-floor and per-room figures. Read works out the peak indices, day ranges
 * and comfort range first and passes them into ReadRoom. Because of this, each room's peak values
 * are its share at the building-wide peak step rather than its own maximum. A room's heating and
 * cooling energy is apportioned from system energy in proportion to the room's share of the system
 * load. Comfort compares per-step PMV min/max spans with a range chosen by climate zone.
 */
using System.Collections.Immutable;
using Eltador.BuildingPerformance.Extensions;

namespace Eltador.BuildingPerformance.Cli.Results;

public static class ResultReader
{
    /// <summary>
    /// System loads below this are treated as zero, which avoids dividing by a vanishing or
    /// negative load in the pro-rata helpers.
    /// </summary>
    private const double Epsilon = 1e-6;

    /// <summary>
    /// Tolerance that lets a step's PMV minimum exceed its maximum slightly before the assertions
    /// fail.
    /// </summary>
    private const double PmvThreshold = 0.01;

    /// <summary>
    /// Indexed by the ClimateZone value cast to int, so only values 0 to 8 have a range, and any
    /// other value throws in GetClimateZoneComfortRangesAirConditioned.
    /// </summary>
    private static readonly (float PmvMin, float PmvMax)[] ClimateZoneComfortRangesAirConditioned =
    [
        (PmvMin: 0.0f, PmvMax: 1.0f),
        (PmvMin: -0.25f, PmvMax: 0.7f),
        (PmvMin: -0.25f, PmvMax: 0.7f),
        (PmvMin: -0.50f, PmvMax: 0.5f),
        (PmvMin: -0.50f, PmvMax: 0.5f),
        (PmvMin: -0.50f, PmvMax: 0.5f),
        (PmvMin: -0.50f, PmvMax: 0.5f),
        (PmvMin: -0.70f, PmvMax: 0.5f),
        (PmvMin: -0.70f, PmvMax: 0.5f),
    ];

    /// <summary>
    /// Peak indices and hottest/coldest day ranges are computed once here and shared by every room,
    /// so all rooms are sampled at the same building-wide time steps.
    /// </summary>
    public static AnalysisResultVars Read(ISimulationResult result)
    {
        var (peakLoadIndex, peakLoad) = GetTotalPeakLoad(result);
        var (heatingPeakIndex, heatingPeak) = GetTotalHeatingPeakLoad(result);
        var (coolingPeakIndex, coolingPeak) = GetTotalCoolingPeakLoad(result);

        var (hottestDayRange, coldestDayRange) = FindHottestAndColdestDayRanges(result);

        var pmvComfortRangeValue = GetClimateZoneComfortRangesAirConditioned(result.Settings.ClimateZone);

        var rooms = result.Rooms
            .Select(r => ReadRoom(r, peakLoadIndex, heatingPeakIndex, coolingPeakIndex,
                hottestDayRange, coldestDayRange, pmvComfortRangeValue))
            .ToImmutableArray();

        var floors = result.Floors
            .Select(ReadFloor)
            .ToImmutableArray();

        var buildings = result.Buildings
            .Select(b => ReadBuilding(b, pmvComfortRangeValue))
            .ToImmutableArray();

        return new AnalysisResultVars
        {
            BenchmarkDeciles = result.BenchmarkDeciles,
            TotalSpaceHeating = GetTotalSpaceHeating(result),
            TotalSpaceCooling = GetTotalSpaceCooling(result),
            TotalWaterHeating = GetTotalWaterHeating(result),
            TotalCarbonEmission = GetTotalCarbon(result),
            TotalLighting = GetTotalLighting(result),
            TotalEquipment = GetTotalEquipment(result),
            TotalEnergy = GetTotalEnergy(result),
            TotalPeakLoad = peakLoad,
            TotalHeatingPeak = heatingPeak,
            TotalCoolingPeak = coolingPeak,
            Buildings = buildings,
            Floors = floors,
            Rooms = rooms,
            HottestDay = GetDateFromRange(result, hottestDayRange),
            ColdestDay = GetDateFromRange(result, coldestDayRange),
        };
    }

    /// <summary>
    /// Adds the electricity and natural gas totals as one group, sums over the optional range and
    /// divides by 1000.
    /// </summary>
    internal static double GetTotalEnergy(ISimulationResult result, Range? range = null) =>
        WattToKilowatt(result.GetResult(
                [
                    "fuel/electricity/energy/total",
                    "fuel/naturalGas/energy/total"
                ], range)
            .Sum);

    internal static double GetTotalSpaceHeating(ISimulationResult result, Range? range = null) =>
        WattToKilowatt(result.GetResult("prm/spaceHeating", range).Sum);

    internal static double GetTotalSpaceCooling(ISimulationResult result, Range? range = null) =>
        WattToKilowatt(result.GetResult("prm/spaceCooling", range).Sum);

    internal static double GetTotalWaterHeating(ISimulationResult result, Range? range = null) =>
        WattToKilowatt(result.GetResult("prm/servicesWaterHeating", range).Sum);

    /// <summary>
    /// Unlike the other totals, carbon is not divided by 1000 and stays in the units of the
    /// underlying result.
    /// </summary>
    internal static double GetTotalCarbon(ISimulationResult result, Range? range = null) =>
        result.GetResult("carbon/totalCarbon", range).Sum;

    internal static double GetTotalLighting(ISimulationResult result, Range? range = null) =>
        WattToKilowatt(result.GetResult(
                [
                    "prm/interiorLighting",
                    "prm/exteriorLighting",
                    "prm/interiorLightingProcess",
                    "prm/interiorLightingUnregulated"
                ], range)
            .Sum);

    internal static double GetTotalEquipment(ISimulationResult result, Range? range = null) =>
        WattToKilowatt(result.GetResult(
                [
                    "prm/receptacleEquipment",
                    "prm/refrigeration",
                    "prm/dataCenterEquipment",
                    "prm/cooking",
                    "prm/elevatorsEscalators",
                    "prm/otherProcess"
                ], range)
            .Sum);

    /// <summary>
    /// Peak of the combined heating plus cooling group, returned with its step index so ReadRoom
    /// can sample each room at that step. GetTotalPeak returns the same maximum without the index.
    /// </summary>
    internal static (int Index, double Max) GetTotalPeakLoad(ISimulationResult result, Range? range = null) =>
        GetTotalPeakLoad(result.GetResult(
            [
                "prm/spaceHeating",
                "prm/spaceCooling"
            ], range));

    internal static double GetTotalPeak(ISimulationResult result, Range? range = null)
    {
        return WattToKilowatt(result.GetResult(
            [
                "prm/spaceHeating",
                "prm/spaceCooling"
            ], range).Max);
    }

    internal static (int Index, double Max) GetTotalHeatingPeakLoad(ISimulationResult result, Range? range = null) =>
        GetTotalPeakLoad(result.GetResult("prm/spaceHeating", range));

    internal static double GetTotalHeatingPeak(ISimulationResult result, Range? range = null) =>
        WattToKilowatt(result.GetResult("prm/spaceHeating", range).Max);

    internal static (int Index, double Max) GetTotalCoolingPeakLoad(ISimulationResult result, Range? range = null) =>
        GetTotalPeakLoad(result.GetResult("prm/spaceCooling", range));

    internal static double GetTotalCoolingPeak(ISimulationResult result, Range? range = null) =>
        WattToKilowatt(result.GetResult("prm/spaceCooling", range).Max);

    /// <summary>
    /// This overload and the group overload below only convert the peak value, and keep the step
    /// index as reported by Peak.
    /// </summary>
    private static (int Index, double Max) GetTotalPeakLoad(VariableResult variable)
    {
        var (index, max) = variable.Peak;

        return (index, WattToKilowatt(max));
    }

    private static (int Index, double Max) GetTotalPeakLoad(VariableGroupResult group)
    {
        var (index, max) = group.Peak;

        return (index, WattToKilowatt(max));
    }

    /// <summary>
    /// Averages dry-bulb temperature over each daily range. Strict comparisons mean a tie keeps the
    /// earlier day. With no daily ranges both results stay default(Range), which GetDateFromRange
    /// turns into the simulation start date.
    /// </summary>
    internal static (Range HottestDayIndex, Range ColdestDayIndex) FindHottestAndColdestDayRanges(
        ISimulationResult result)
    {
        var coldest = (Avg: double.MaxValue, Range: default(Range));
        var hottest = (Avg: double.MinValue, Range: default(Range));
        var dryBulbTemperature = result.GetResult("weather/dryBulbTemperature");

        foreach (var range in result.DailyRanges)
        {
            var dailyAvg = dryBulbTemperature[range].Avg;
            if (dailyAvg < coldest.Avg)
                coldest = (dailyAvg, range);

            if (dailyAvg > hottest.Avg)
                hottest = (dailyAvg, range);
        }

        return (hottest.Range, coldest.Range);
    }

    internal static DateOnly GetDateFromRange(ISimulationResult result, Range dayRange)
    {
        // Converts the range's first step index to a day offset. For example, hourly steps with a
        // range starting at step 48 give 48 × (1/24) = 2, which is 3 January. Start.Value ignores
        // whether the index is from the end.
        var dayIndex = (int)(dayRange.Start.Value * result.Settings.SimulationInterval.TotalDays);
        return DateOnly.FromDateTime(result.Settings.SimulationStart).AddDays(dayIndex);
    }

    internal static BuildingAnalysisResultVars ReadBuilding(
        SimulationBuilding building,
        (float PmvMin, float PmvMax) pmvComfortRange)
    {
        return new BuildingAnalysisResultVars
        {
            Index = building.Index,
            ComfortableRoomCount = GetAnnualComfortableRoomCount(building, pmvComfortRange),
            MonthlyComfortableRoomCount = GetMonthlyComfortableRoomCount(building, pmvComfortRange),
        };
    }

    internal static int GetAnnualComfortableRoomCount(
        SimulationBuilding building,
        (float PmvMin, float PmvMax) pmvComfortRange)
    {
        // A room counts when IsRoomComfortable holds over its whole-year PMV series.
        return building.Rooms.Count(r =>
        {
            var pmvMin = r.GetResult("space/*/pmvMin");
            var pmvMax = r.GetResult("space/*/pmvMax");

            return IsRoomComfortable(in pmvMin, in pmvMax, pmvComfortRange);
        });
    }

    internal static ImmutableArray<int> GetMonthlyComfortableRoomCount(
        SimulationBuilding building,
        (float PmvMin, float PmvMax) pmvComfortRange)
    {
        // Yields one count per entry in MonthlyRanges, each applying the same 99% rule within that
        // month only.
        return building.Simulation.MonthlyRanges.Select(range =>
            building.Rooms.Count(r =>
            {
                var pmvMin = r.GetResult("space/*/pmvMin", range);
                var pmvMax = r.GetResult("space/*/pmvMax", range);

                return IsRoomComfortable(pmvMin, pmvMax, pmvComfortRange);
            })).ToImmutableArray();
    }

    /// <summary>
    /// A step counts as uncomfortable only when its whole PMV span lies outside the comfort range,
    /// so a span that overlaps the range counts as comfortable. Steps where either value is NaN are
    /// skipped. pmvMax is read at the same indices as pmvMin, so the two series must be the same
    /// length.
    /// </summary>
    private static bool IsRoomComfortable(in VariableResult pmvMin, in VariableResult pmvMax,
        (float PmvMin, float PmvMax) pmvComfortRange)
    {
        var (uncomfortableCount, comfortableCount) = (0, 0);
        for (var i = 0; i < pmvMin.Count; i++)
        {
            var min = pmvMin[i];
            var max = pmvMax[i];
            if (double.IsNaN(min) || double.IsNaN(max))
                continue;

            Contract.Assert(min <= max + PmvThreshold);
            if (min > pmvComfortRange.PmvMax || max < pmvComfortRange.PmvMin)
            {
                uncomfortableCount++;
                continue;
            }

            comfortableCount++;
        }

        // With no valid steps the count is 0, and 0 >= 0 holds, so such a room counts as
        // comfortable. With 8760 valid steps, at least 8673 must be comfortable (8672.4 rounded
        // up).
        var count = comfortableCount + uncomfortableCount;
        return comfortableCount >= count * 0.99; // at least 99% of the values must be within the range
    }

    /// <summary>
    /// Floors carry only their index.
    /// </summary>
    private static FloorAnalysisResultVars ReadFloor(SimulationFloor floor)
    {
        return new FloorAnalysisResultVars
        {
            Index = floor.Index,
        };
    }

    internal static RoomAnalysisResultVars ReadRoom(
        SimulationRoom room,
        int peakLoadIndex,
        int heatingPeakLoadIndex,
        int coolingPeakLoadIndex,
        Range hottestDayRange,
        Range coldestDayRange,
        (float PmvMin, float PmvMax) pmvComfortRange)
    {
        return new RoomAnalysisResultVars
        {
            Index = room.Index,
            HeatingEnergy = GetRoomHeatingEnergy(room),
            CoolingEnergy = GetRoomCoolingEnergy(room),
            PeakLoad = GetRoomHeatingEnergyAt(room, peakLoadIndex) + GetRoomCoolingEnergyAt(room, peakLoadIndex),
            HeatingPeak = GetRoomHeatingEnergyAt(room, heatingPeakLoadIndex),
            CoolingPeak = GetRoomCoolingEnergyAt(room, coolingPeakLoadIndex),
            SolarGain = GetRoomSolarGain(room),
            InternalGain = GetRoomInternalGain(room),
            AnnualComfort = GetRoomComfort(room, pmvComfortRange),
            HottestDayComfort = GetRoomComfort(room, pmvComfortRange, hottestDayRange),
            ColdestDayComfort = GetRoomComfort(room, pmvComfortRange, coldestDayRange),
        };
    }

    internal static double GetRoomSolarGain(SimulationRoom room, Range? range = null) =>
        WattToKilowatt(room.GetResult("space/*/solarGain", range).Sum);

    internal static double GetRoomInternalGain(SimulationRoom room, Range? range = null) =>
        WattToKilowatt(room.GetResult("space/*/internalGain", range).Sum);

    /// <summary>
    /// The room gets the boiler's non-DHW energy in proportion to its share of the system's room
    /// heating load, summed over the range. For example, a room load sum of 2000, a system load sum
    /// of 10000 and an energy sum of 30000 give 0.2 × 30000 = 6000, which is 6 after dividing by
    /// 1000.
    /// </summary>
    internal static double GetRoomHeatingEnergy(SimulationRoom room, Range? range = null)
    {
        var roomLoadResult = room.GetResult("space/*/heatingPlantSensibleLoad", range);
        var systemLoadResult = room.System.GetResult("apsys/*/load/roomHeatingLoad", range);
        var systemEnergyResult = room.System.GetResult("apsys/*/energy/boilerNonDhwEnergy", range);

        return CalculateProRataVariable(
            roomLoadResult,
            systemLoadResult,
            systemEnergyResult);
    }

    /// <summary>
    /// Same apportioning as GetRoomHeatingEnergy, but at the single step index over the full series
    /// rather than as sums.
    /// </summary>
    internal static double GetRoomHeatingEnergyAt(SimulationRoom room, int peakLoadIndex)
    {
        var roomLoadResult = room.GetResult("space/*/heatingPlantSensibleLoad");
        var systemLoadResult = room.System.GetResult("apsys/*/load/roomHeatingLoad");
        var systemEnergyResult = room.System.GetResult("apsys/*/energy/boilerNonDhwEnergy");

        return CalculateProRataVariableAt(
            peakLoadIndex,
            roomLoadResult,
            systemLoadResult,
            systemEnergyResult);
    }

    /// <summary>
    /// Largest per-step share within the range, as opposed to the share of the sums.
    /// </summary>
    internal static double GetRoomHeatingEnergyPeak(SimulationRoom room, Range? range = null)
    {
        var roomLoadResult = room.GetResult("space/*/heatingPlantSensibleLoad", range);
        var systemLoadResult = room.System.GetResult("apsys/*/load/roomHeatingLoad", range);
        var systemEnergyResult = room.System.GetResult("apsys/*/energy/boilerNonDhwEnergy", range);

        return CalculateProRataVariableMax(
            roomLoadResult,
            systemLoadResult,
            systemEnergyResult);
    }

    /// <summary>
    /// Cooling counterpart of the heating method: chiller energy is split by the room's share of
    /// the system room cooling load.
    /// </summary>
    internal static double GetRoomCoolingEnergy(SimulationRoom room, Range? range = null)
    {
        var roomLoadResult = room.GetResult("space/*/coolingPlantSensibleLoad", range);
        var systemLoadResult = room.System.GetResult("apsys/*/load/roomCoolingLoad", range);
        var systemEnergyResult = room.System.GetResult("apsys/*/energy/chillerEnergy", range);

        return CalculateProRataVariable(roomLoadResult, systemLoadResult, systemEnergyResult);
    }

    internal static double GetRoomCoolingEnergyAt(SimulationRoom room, int index)
    {
        var roomLoadResult = room.GetResult("space/*/coolingPlantSensibleLoad");
        var systemLoadResult = room.System.GetResult("apsys/*/load/roomCoolingLoad");
        var systemEnergyResult = room.System.GetResult("apsys/*/energy/chillerEnergy");

        return CalculateProRataVariableAt(index, roomLoadResult, systemLoadResult, systemEnergyResult);
    }

    internal static double GetRoomCoolingEnergyPeak(SimulationRoom room, Range? range = null)
    {
        var roomLoadResult = room.GetResult("space/*/coolingPlantSensibleLoad", range);
        var systemLoadResult = room.System.GetResult("apsys/*/load/roomCoolingLoad", range);
        var systemEnergyResult = room.System.GetResult("apsys/*/energy/chillerEnergy", range);

        return CalculateProRataVariableMax(roomLoadResult, systemLoadResult, systemEnergyResult);
    }

    /// <summary>
    /// Returns null when the range has no step where both PMV values are numbers.
    /// </summary>
    internal static ComfortDistribution? GetRoomComfort(SimulationRoom room,
        (float PmvMin, float PmvMax) pmvComfortRange, Range? range = null)
    {
        var pmvMin = room.GetResult("space/*/pmvMin", range);
        var pmvMax = room.GetResult("space/*/pmvMax", range);

        return CalculateComfortDistribution(pmvMin, pmvMax, pmvComfortRange);
    }

    #region Generic Helpers

    /// <summary>
    /// Uses a ratio of sums, not a sum of per-step ratios. When the summed system load is below
    /// Epsilon, including negative sums, the room gets 0.
    /// </summary>
    private static double CalculateProRataVariable(VariableResult roomLoadResult, VariableResult systemLoadResult,
        VariableResult systemEnergyResult)
    {
        var roomLoadSum = roomLoadResult.Sum;
        var systemLoadSum = systemLoadResult.Sum;

        var energySum = systemEnergyResult.Sum;

        if (systemLoadSum < Epsilon)
            return 0;

        return WattToKilowatt(roomLoadSum / systemLoadSum * energySum);
    }

    private static double CalculateProRataVariableMax(VariableResult roomLoadResult, VariableResult systemLoadResult,
        VariableResult systemEnergyResult)
    {
        // Starting at 0 means the result is never negative, even if every per-step share is
        // negative or all steps are skipped.
        var peakEnergy = 0.0;
        for (var i = 0; i < roomLoadResult.Count; i++)
        {
            var roomLoad = roomLoadResult[i];
            var systemLoad = systemLoadResult[i];
            var energyCurrent = systemEnergyResult[i];
            // Steps with a negligible system load are skipped instead of divided by. The energy
            // and system series are indexed like the room series, so all three must be the same
            // length.
            if (systemLoad < Epsilon)
                continue;

            var energyShare = roomLoad / systemLoad * energyCurrent;
            peakEnergy = Math.Max(peakEnergy, energyShare);
        }

        return WattToKilowatt(peakEnergy);
    }

    private static double CalculateProRataVariableAt(int index, VariableResult roomLoadResult,
        VariableResult systemLoadResult, VariableResult systemEnergyResult)
    {
        var roomLoad = roomLoadResult[index];
        var systemLoad = systemLoadResult[index];
        var energyCurrent = systemEnergyResult[index];
        // A negligible system load at this step yields 0 rather than a division.
        if (systemLoad < Epsilon)
            return 0;

        return WattToKilowatt(roomLoad / systemLoad * energyCurrent);
    }

    #endregion

    /// <summary>
    /// Sorts each valid step into one class: the whole span is below the range (too cool), the
    /// whole span is above it (too warm), or it overlaps the range. The three fractions add up to
    /// 1. For example, 10 valid steps with 2 below, 1 above and 7 overlapping give 0.2, 0.1 and
    /// 0.7.
    /// </summary>
    internal static ComfortDistribution? CalculateComfortDistribution(VariableResult pmvMin, VariableResult pmvMax,
        (float PmvMin, float PmvMax) pmvComfortRange)
    {
        var lessThanMin = 0;
        var greaterThanMax = 0;
        var between = 0;

        for (var i = 0; i < pmvMin.Count; i++)
        {
            var pmvMinValue = pmvMin[i];
            var pmvMaxValue = pmvMax[i];
            if (double.IsNaN(pmvMinValue) || double.IsNaN(pmvMaxValue))
                continue;

            Contract.Assert(pmvMinValue <= pmvMaxValue + PmvThreshold);
            // Tested before the upper bound, so a span can only land in one class.
            if (pmvMaxValue < pmvComfortRange.PmvMin)
            {
                lessThanMin++;
            }
            else if (pmvMinValue > pmvComfortRange.PmvMax)
            {
                greaterThanMax++;
            }
            else
            {
                between++;
            }
        }

        var count = lessThanMin + greaterThanMax + between;
        // No valid steps means no distribution, signalled with null instead of dividing by zero.
        if (count == 0)
            return null;

        return new ComfortDistribution(
            lessThanMin / (double)count,
            greaterThanMax / (double)count,
            between / (double)count);
    }

    public static (float PmvMin, float PmvMax) GetClimateZoneComfortRangesAirConditioned(ClimateZone climateZone)
        => ClimateZoneComfortRangesAirConditioned[(int)climateZone];

    /// <summary>
    /// Extension method that divides by 1000, so 2500 becomes 2.5.
    /// </summary>
    internal static double WattToKilowatt(this double watt) => watt / 1000;
}
