/*
 * Builds the summary and detailed report objects from the driver's cached analysis results without
 * running any analysis itself. Both report methods take one cache value from the driver and
 * require that it holds a simulation result and an analyzed world. Both also share
 * GenerateOverview for building-wide totals. Every energy use intensity divides energy by the
 * overview's floor area, which is summed over all detected shells. The reports are built
 * synchronously and returned as already completed tasks.
 */
using Eltador.BuildingPerformance.Cli.Results;
using System.Collections.Immutable;
using System.Numerics;
using System.Runtime.Versioning;

namespace Eltador.BuildingPerformance;

/// <summary>
/// Holds no report data of its own; each call reads whatever cache the given driver has at that
/// moment.
/// </summary>
internal class BuildingPerformanceReportGenerator(BuildingPerformanceDriver buildingPerformanceDriver)
    : IBuildingPerformanceReportGenerator
{
    private readonly BuildingPerformanceDriver driver = buildingPerformanceDriver;

    public Task<SummaryReport> ReportSummaryAsync(IProgress<double>? progress, CancellationToken cancellationToken = default)
    {
        // Every value in this report comes from this one local cache value rather than from
        // repeated reads of the driver.
        var cache = driver.GetCacheCopy(); // Copy as reference for immutability and thread-safety.

        // A summary can only be built once an analysis has filled both the simulation result and
        // the analyzed world.
        Contract.Assert(cache is { SimulationResult: not null, AnalyzedWorld: not null });
        var simulationResult = cache.SimulationResult;
        // Value unwraps the analyzed world that the assertion above required to be present.
        var analyzedWorld = cache.AnalyzedWorld.Value;

        // The overview is built first because its floor area is the denominator of the energy use
        // intensity below.
        var overview = GenerateOverview(in cache);

        // Intensity is total energy per unit of floor area: shells of 100 and 50 give 150, so a
        // total of 30000 gives 200. Only the summary's intensity carries benchmark deciles.
        var model = new ModelAnalysisReport
        {
            EnergyUseIntensity = new ValueWithBenchmarks
            {
                Value = analyzedWorld.TotalEnergy / overview.FloorArea,
                BenchmarkDeciles = simulationResult.BenchmarkDeciles,
            },

            TotalEnergy = analyzedWorld.TotalEnergy,
            TotalEnergyPeak = analyzedWorld.PeakLoads,

            HeatingEnergy = analyzedWorld.EnergyEndUse.TotalHeating,
            HeatingEnergyPeak = analyzedWorld.HeatingPeak,

            CoolingEnergy = analyzedWorld.EnergyEndUse.TotalCooling,
            CoolingEnergyPeak = analyzedWorld.CoolingPeak,

            DomesticHotWaterEnergy = analyzedWorld.EnergyEndUse.TotalHotWater,

            LightingEnergy = analyzedWorld.EnergyEndUse.TotalLighting,
            EquipmentEnergy = analyzedWorld.EnergyEndUse.TotalEquipment,

            CarbonEmission = analyzedWorld.CarbonEmission,
        };

        var result = new SummaryReport
        {
            Overview = overview,
            Model = model,
        };

        // Nothing is awaited: the report is built on the caller's thread and wrapped in a
        // completed task.
        return Task.FromResult(result);
    }

    public Task<DetailedReport> ReportDetailedAsync(IProgress<double>? progress, CancellationToken cancellationToken = default)
    {
        var cache = driver.GetCacheCopy(); // Copy as reference for immutability and thread-safety.

        // The detailed report needs the same completed analysis as the summary.
        Contract.Assert(cache is { SimulationResult: not null, AnalyzedWorld: not null });
        var simulationResult = cache.SimulationResult;

        // The comfort range depends only on the climate zone, so it is looked up once and reused
        // for every room and month.
        var pmvComfortRangeValue = ResultReader.GetClimateZoneComfortRangesAirConditioned(simulationResult.Settings.ClimateZone);

        var overview = GenerateOverview(in cache);

        // These model-wide assumptions are reported alongside the climate zone, which comes from
        // the settings rather than the model.
        var assumptions = simulationResult.Model.Assumptions;

        // The model's monthly entries follow simulationResult.MonthlyRanges one to one, with
        // ResultReader computing each value for that range. Their intensity has no benchmark
        // deciles and divides by the whole-model floor area. Room entries follow
        // simulationResult.Rooms in order, and each room again holds one entry per monthly range.
        var result = new DetailedReport
        {
            Overview = overview,
            Model = new ModelReport
            {
                Assumptions = new ModelAssumptionReport
                {
                    ClimateZone = simulationResult.Settings.ClimateZone,

                    BuildingPerformanceStandards = assumptions.BuildingPerformanceStandards,
                    GlazingUValue = assumptions.GlazingUValue,
                    ExternalWallsUValue = assumptions.ExternalWallsUValue,
                    RoofingUValue = assumptions.RoofingUValue,
                },

                Monthly = [.. simulationResult.MonthlyRanges.Select(range =>
                    new ModelAnalysisReport
                    {
                        EnergyUseIntensity = new ValueWithBenchmarks
                        {
                            Value = ResultReader.GetTotalEnergy(simulationResult, range) / overview.FloorArea,
                        },

                        TotalEnergy = ResultReader.GetTotalEnergy(simulationResult, range),
                        TotalEnergyPeak = ResultReader.GetTotalPeak(simulationResult, range),

                        HeatingEnergy = ResultReader.GetTotalSpaceHeating(simulationResult, range),
                        HeatingEnergyPeak = ResultReader.GetTotalHeatingPeak(simulationResult, range),

                        CoolingEnergy = ResultReader.GetTotalSpaceCooling(simulationResult, range),
                        CoolingEnergyPeak = ResultReader.GetTotalCoolingPeak(simulationResult, range),

                        LightingEnergy = ResultReader.GetTotalLighting(simulationResult, range),
                        DomesticHotWaterEnergy = ResultReader.GetTotalWaterHeating(simulationResult, range),
                        EquipmentEnergy = ResultReader.GetTotalEquipment(simulationResult, range),
                        CarbonEmission = ResultReader.GetTotalCarbon(simulationResult, range),
                    }
                )]
            },
            Rooms = [.. simulationResult.Rooms.Select(room =>
            {
                // room.Index addresses both RoomIds and Detection.Shells, and FloorIndex and
                // BuildingIndex address Floors and BuildingIds. These cache arrays must therefore
                // stay aligned with the simulation's indexing.
                var roomId = cache.RoomIds[room.Index];
                var floor = cache.Detection.Floors[room.FloorIndex];
                var shell = cache.Detection.Shells[room.Index];
                // A room with no user-assigned type gets the default value of the room type from
                // GetValueOrDefault.
                var roomAssumptions = room.Assumptions;
                // Each room's monthly solar and internal gains are divided by this room's own
                // floor area, not by the model total.
                var floorArea = shell.GetFloorArea();

                return new RoomReport
                {
                    RoomId = roomId,
                    BuildingId = cache.BuildingIds[room.BuildingIndex],
                    FloorLevel = floor.Level,
                    RoomType = cache.UserAssignedRoomTypes.GetValueOrDefault(roomId),

                    FloorArea = floorArea,
                    ExternalWallArea = shell.GetExternalWallArea(),
                    ExternalGlazingArea = shell.GetExternalGlazingArea(),
                    Volume = shell.GetVolume(),

                    Assumptions = new RoomAssumptionReport
                    {
                        HeatingOperationProfile = roomAssumptions.HeatingOperationProfile,
                        HeatingSetpoint = roomAssumptions.HeatingSetpoint,
                        HeatingPlantRadiantFraction = roomAssumptions.HeatingPlantRadiantFraction,

                        CoolingOperationProfile = roomAssumptions.CoolingOperationProfile,
                        CoolingSetpoint = roomAssumptions.CoolingSetpoint,
                        CoolingPlantRadiantFraction = roomAssumptions.CoolingPlantRadiantFraction,

                        DomesticHotWaterConsumption = roomAssumptions.DomesticHotWaterConsumption,
                        DomesticHotWaterConsumptionPattern = roomAssumptions.DomesticHotWaterConsumptionPattern,

                        LightingSensibleGain = roomAssumptions.LightingSensibleGain,
                        LightingVariationProfile = roomAssumptions.LightingVariationProfile,

                        OccupancyDensity = roomAssumptions.OccupancyDensity,
                        OccupancySensibleGain = roomAssumptions.OccupancySensibleGain,
                        OccupancyLatentGain = roomAssumptions.OccupancyLatentGain,
                        OccupancyVariationProfile = roomAssumptions.OccupancyVariationProfile,

                        EquipmentSensibleGain = roomAssumptions.EquipmentSensibleGain,
                        EquipmentLatentGain = roomAssumptions.EquipmentLatentGain,
                        EquipmentVariationProfile = roomAssumptions.EquipmentVariationProfile,

                        InfiltrationMaxFlow = roomAssumptions.InfiltrationMaxFlow,
                        InfiltrationVariationProfile = roomAssumptions.InfiltrationVariationProfile,
                    },

                    Monthly = [.. simulationResult.MonthlyRanges.Select(range =>
                        new RoomAnalysisReport
                        {
                            HeatingEnergy = ResultReader.GetRoomHeatingEnergy(room, range),
                            HeatingEnergyPeak = ResultReader.GetRoomHeatingEnergyPeak(room, range),

                            CoolingEnergy = ResultReader.GetRoomCoolingEnergy(room, range),
                            CoolingEnergyPeak = ResultReader.GetRoomCoolingEnergyPeak(room, range),

                            SolarGains = ResultReader.GetRoomSolarGain(room, range) / floorArea,
                            InternalGains = ResultReader.GetRoomInternalGain(room, range) / floorArea,

                            Comfort = ResultReader.GetRoomComfort(room, pmvComfortRangeValue, range),
                        }
                    )]
                };
            })],
        };

        // As in the summary, the whole report is built before this completed task is returned.
        return Task.FromResult(result);
    }

    /// <summary>
    /// The areas and the volume are sums over every detected shell, and the counts are the lengths
    /// of the id arrays. The floor area here is therefore the same denominator that both reports
    /// use for intensity.
    /// </summary>
    private static OverviewReport GenerateOverview(in BuildingPerformanceDriver.Cache cache)
    {
        return new OverviewReport
        {
            TimestampUtc = cache.SimulationResult.Timestamp,
            GeoLocation = cache.SimulationResult.Settings.GeoLocation,
            BuildingType = cache.SimulationResult.Settings.BuildingType,
            YearOfConstruction = cache.SimulationResult.Settings.YearOfConstruction,
            YearOfLastRenovation = cache.SimulationResult.Settings.YearOfLastRenovation,

            FloorArea = cache.Detection.Shells.Sum(shell => shell.GetFloorArea()),
            Volume = cache.Detection.Shells.Sum(shell => shell.GetVolume()),
            ExternalGlazingArea = cache.Detection.Shells.Sum(shell => shell.GetExternalGlazingArea()),
            ExternalWallArea = cache.Detection.Shells.Sum(shell => shell.GetExternalWallArea()),

            BuildingCount = cache.BuildingIds.Length,
            FloorCount = cache.FloorIds.Length,
            RoomCount = cache.RoomIds.Length,
        };
    }
}
