/*
 * Builds the simulation-wide settings for one model. It combines building facts from
 * BuildingPerformanceSettings with the simulation year, the reporting interval and the weather
 * file read from the data store. The climate zone is derived from that weather file, and the
 * number of simulation steps is derived from the start time and the interval. Create is the only
 * builder shown, and every property is init-only.
 */
namespace Eltador.BuildingPerformance.Cli.Results;

public class ModelSettings
{
    private const int MinutesPerDay = 24 * 60;

    public required BuildingType BuildingType { get; init; }

    public required int YearOfConstruction { get; init; }

    public int? YearOfLastRenovation { get; init; }

    public required GeoLocation GeoLocation { get; init; }

    public required DateTime SimulationStart { get; init; }

    public required TimeSpan SimulationInterval { get; init; }

    /// <summary>
    /// Counts the intervals in one calendar year from the start, truncated by the int cast. For
    /// example, hourly steps from 1 January of a non-leap year give 8760, a leap year gives 8784,
    /// and a 7-minute interval gives 75085.7, truncated to 75085.
    /// </summary>
    public int SimulationSteps => (int)((SimulationStart.AddYears(1) - SimulationStart) / SimulationInterval);

    public required string WeatherFile { get; init; }

    public required ClimateZone ClimateZone { get; init; }

    public static ModelSettings Create(ixrarix.mte.Key modelId, ixrarix.mte.project.DataStore dataStore,
        BuildingPerformanceSettings settings, ILogger logger)
    {
        var sim_options = dataStore.get_sim_options();
        var location = dataStore.get_location(modelId);
       
        var weatherFile = location.weather.weather_file;

        // The simulation always starts at midnight on 1 January of the simulation year in the data
        // store's options.
        const int StartHour = 0;
        var year = sim_options.simulation_year;
        var simulationStart = new DateTime(year, 1, 1, StartHour, 0, 0);

        // The reporting interval becomes the step length, so SimulationSteps counts reporting
        // steps rather than solver steps.
        var simulationInterval = TimeSpan.FromMinutes(sim_options.reporting_interval_minutes);

        return new ModelSettings
        {
            BuildingType = settings.BuildingType,
            YearOfConstruction = settings.YearOfConstruction,
            YearOfLastRenovation = settings.YearOfLastRenovation,
            GeoLocation = settings.GeoLocation,
            SimulationStart = simulationStart,
            SimulationInterval = simulationInterval,
            WeatherFile = weatherFile,
            ClimateZone = GetClimateZone(weatherFile, logger),
        };

        // Maps the climate zone string computed from the weather file onto ClimateZone with a
        // case-sensitive Enum.TryParse. A string that matches no member is logged as an error and
        // falls back to Mixed, so Create still returns settings.
        static ClimateZone GetClimateZone(string weatherFile, ILogger logger)
        {
            var zoneString = ixrarix.mte_csharp.calculate_ashrae_climatezone(weatherFile);
            if (Enum.TryParse(zoneString, out ClimateZone zone))
                return zone;

            logger.LogError($"Unexpected climate zone string '{zoneString}'");
            return ClimateZone.Mixed;
        }
    }
}
