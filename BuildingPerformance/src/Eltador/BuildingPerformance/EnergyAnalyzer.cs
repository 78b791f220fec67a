/*
 * Turns detected room shells into an MTE energy model, runs its simulation in a child CLI process,
 * and reads the results back. BuildModel creates a fresh project directory and project, and sets
 * the weather file, carbon region, simulation options and constructions. It then feeds each room's
 * surfaces, holes, openings and hollows through a ModelBuilder in begin/build order before closing
 * the project. The returned MteModel carries the model key and project directory that AnalyzeAsync
 * passes to the CLI and that LoadAsync uses to open the results and the project again. Each public
 * entry point first calls EnsureInitialized, which sets up MTE's data folders and logging.
 */
using System.Collections.Immutable;
using System.Text.Json;
using System.Text.Json.Serialization;
using Eltador.BuildingPerformance.Cli;
using Eltador.BuildingPerformance.Cli.Results;
using Eltador.BuildingPerformance.Extensions;
using Eltador.BuildingPerformance.RoomDetection.Shells;
using Eltador.BuildingPerformance.Utils;
using Eltador.FileSystem;
using Eltador.Integration.Extensions;
using GlmSharp;
using ixrarix;
using ixrarix.mte;
using ixrarix.mte.math;
using ixrarix.mte.project;
using ixrarix.mte.results;
using ixrarix.mte.spatial;
using ixrarix.mte.spatial.proxies;
using ixrarix.std;
using Surface = Eltador.BuildingPerformance.RoomDetection.Surface;
using Location = ixrarix.mte.spatial.proxies.Location;
using Model = ixrarix.mte.spatial.proxies.Model;
using Building = ixrarix.mte.spatial.proxies.Building;
using Space = ixrarix.mte.spatial.proxies.Space;
using SpaceType = ixrarix.mte.spatial.proxies.SpaceType;
using Opening = ixrarix.mte.spatial.proxies.Opening;

namespace Eltador.BuildingPerformance;

internal class EnergyAnalyzer
{
    private static readonly ILogger Logger = global::Eltador.BuildingPerformance.Logger.Create<EnergyAnalyzer>();

    /// <summary>
    /// Routes MTE's own log output into the application logger under the category name MTE; it is
    /// passed to init_logging_ex during initialization.
    /// </summary>
    private static readonly MteLogger MteLogger = new(global::Eltador.BuildingPerformance.Logger.Create("MTE"));

    /// <summary>
    /// Used only to write the settings into the log, with enum values written as their names
    /// instead of numbers.
    /// </summary>
    private static readonly JsonSerializerOptions JsonSerializerOptions =
        new() { WriteIndented = true, Converters = { new JsonStringEnumConverter() } };

    /// <summary>
    /// Set by EnsureInitialized and never cleared in this class, so the MTE setup below runs at
    /// most once per process.
    /// </summary>
    private static bool _initialized;

    private readonly IFileSystemProvider _fileSystemProvider;

    /// <summary>
    /// Fixed calendar year the simulation runs on; the leap-year flag is derived from it, which is
    /// false for 2023.
    /// </summary>
    private const int SimulationYear = 2023;

    public EnergyAnalyzer(IFileSystemProvider fileSystemProvider)
    {
        _fileSystemProvider = fileSystemProvider;
    }

    public static void EnsureInitialized()
    {
        // Exchange returns the previous value, so only the first caller sees false and performs
        // the setup; each later call returns here.
        if (Interlocked.Exchange(ref _initialized, true))
        {
            return;
        }

        var version = mte_csharp.current_mte_version;
        Logger.LogInformation($"Initializing MTE {version.major}.{version.minor}.{version.patch}...");
        mte_csharp.set_datafolder(MtePaths.DataDirectory);
        mte_csharp.set_weatherfile_folder(MtePaths.WeatherDirectory);
        mte_csharp.init_logging_ex(MteLogger, ixrarix.mte.logging.Severity.Info, ixrarix.mte.logging.Severity.None, string.Empty);
    }

    public MteModel BuildModel(ImmutableArray<(RoomId Id, int Index, int FloorIndex, int BuildingIndex, RoomShell RoomShell, RoomType? RoomType)> roomData,
        dmat4 voxelToMte, BuildingPerformanceSettings settings, IProgress<double>? progress = null,
        CancellationToken cancellationToken = default)
    {
        EnsureInitialized();
        using var trace = PerfSession.Global?.StartTrace("BuildModel");

        // A new Guid gives each model its own project directory; isTemporary is handed on to
        // MteModel.
        var (projectDirectory, isTemporary) = MtePaths.GetProjectDirectory(Guid.NewGuid());
        EnsureDirectoriesExist(projectDirectory);

        var dataStore = mte_csharp.create_project(MtePaths.GetProjectPath(projectDirectory));
        // A null store and an invalid store both end here, before the try block, so nothing below
        // runs.
        if (dataStore?.is_valid() != true)
        {
            throw new InvalidOperationException("MTE project is not valid");
        }

        try
        {
            // Get location and building properties
            var latitude = settings.GeoLocation.Latitude;
            var longitude = settings.GeoLocation.Longitude;
            var yearOfConstruction = (uint)settings.YearOfConstruction;
            // Without a renovation year the construction year is used, e.g. a building from 1975
            // with no renovation passes 1975 for both.
            var yearOfLastRenovation = (uint)(settings.YearOfLastRenovation ?? settings.YearOfConstruction);
            var buildingType = settings.BuildingType.ToMte();

            // Find weather file for location
            var weather_file = mte_csharp.find_nearest_weatherfile(latitude, longitude);

            Logger.LogInformation($"MTE data folder: {MtePaths.DataDirectory}");
            Logger.LogInformation($"MTE project folder: {projectDirectory}");
            Logger.LogInformation($"MTE weather file: {weather_file ?? "none"}");
            Logger.LogInformation($"MTE settings: {JsonSerializer.Serialize(settings, JsonSerializerOptions)}");

            // Select carbon emission region for location
            Contract.Assert(mte_csharp.select_carbon_emission_region(dataStore, latitude, longitude));

            // Configure simulation options
            var simOptions = dataStore.get_sim_options();
            // Results are written into the project directory, where LoadAsync later finds them
            // through MteModel; reporting is hourly with per-timestep output.
            simOptions.output_folder_path = projectDirectory;
            simOptions.simulation_year = SimulationYear;
            simOptions.simulation_year_leapyear = DateTime.IsLeapYear(SimulationYear);
            simOptions.reporting_interval_minutes = 60;
            simOptions.results_spec_type = ResultsSpecType.TimestepOutput;
            dataStore.set_sim_options(simOptions);

            // Create building configuration
            using var configurationBuilder = new ConfigBuilder(dataStore);
            // Building-level configuration comes from the building type and construction year,
            // with 10% of glazing area as frame; constructions depend on location, weather file
            // and the renovation year.
            var constructions = configurationBuilder.for_building_type(buildingType, yearOfConstruction)
                .with_glazing_frame_percentage(0.1)
                .with_constructions(latitude, longitude, weather_file, buildingType, yearOfLastRenovation)
                .result();
            // Errors from the fluent chain are read from the builder's state here, before its
            // result is used.
            if (configurationBuilder.bad_state())
            {
                throw new InvalidOperationException(
                    $"Failed to create MTE building configuration: {configurationBuilder.last_error()}");
            }

            // Assigned inside the using block so the id survives disposal of the ModelBuilder.
            Key modelId;

            // Build building
            using (var builder = new ModelBuilder(dataStore))
            {
                builder.set_location(new Location { latitude = latitude, longitude = longitude, weather_file = weather_file });

                // Rotation is normalized into [0, 360): null becomes 0, -90 becomes (-90 + 360) %
                // 360 = 270, and 450 becomes 90.
                var model = new Model
                {
                    config = constructions, site_rotation = ((settings.Rotation ?? 0) % 360d + 360d) % 360d,
                    system_grouping = BuildingSystems.EnsureUnique
                };
                Contract.Assert(builder.begin_model(model));

                Logger.LogInformation("Generating model...");
                var building = new Building { name = "Building 1", guid = "Building 1" };
                Contract.Assert(builder.begin_building(building));

                // Each room goes through begin_space, its surfaces, its hollows and build_space in
                // that order; a failed build_space aborts the whole model, reporting the room's id
                // and index.
                for (var i = 0; i < roomData.Length; i++)
                {
                    var (id, index, floorIndex, buildingIndex, roomShell, roomType) = roomData[i];

                    // Cancellation is checked before each room and before the building and the
                    // model are finalized; the exception passes through the catch below, which
                    // removes the project directory.
                    cancellationToken.ThrowIfCancellationRequested();
                    var surfaceCount = roomShell.Surfaces.Length;
                    var openingCount = roomShell.Surfaces.Sum(s => s.Openings.Length);
                    Logger.LogInformation($"Adding room {index + 1}/{roomData.Length} (ID: {id}, surfaces: {surfaceCount}, openings: {openingCount})");
                    // The space guid is formed from the building, floor and room indices, while
                    // the name uses the room index only.
                    var spaceDescription = new Space
                    {
                        type = SpaceType.Standard, name = $"Room {index}", guid = RoomIndices.Format(buildingIndex, floorIndex, index)
                    };
                    if (roomType.HasValue)
                    {
                        // Clears the chain state left by the building configuration or by a
                        // previous room before this room's use type is configured; rooms without a
                        // type get no config of their own.
                        configurationBuilder.reset();
                        var spaceConfiguration =
                            configurationBuilder
                                .for_space_use_type(roomType.Value.ToMte(), yearOfConstruction)
                                .result();
                        spaceDescription.config = spaceConfiguration;
                    }

                    Contract.Assert(builder.begin_space(spaceDescription));

                    // Add surfaces
                    foreach (var surface in roomShell.Surfaces)
                    {
                        AddSurfaceToBuilder(builder, surface, voxelToMte);
                    }

                    // Add hollows
                    foreach (var hollow in roomShell.Hollows)
                    {
                        // Each hollow's surfaces are added between add_hollow and end_hollow,
                        // after all of the room's outer surfaces.
                        Contract.Assert(builder.add_hollow());
                        foreach (var surface in hollow)
                        {
                            AddSurfaceToBuilder(builder, surface, voxelToMte);
                        }

                        Contract.Assert(builder.end_hollow());
                    }

                    if (!builder.build_space())
                    {
                        throw new RoomCreationException(id, index, builder.get_error());
                    }

                    // Reports rooms done out of the total, e.g. step 3 of 12 after the third room.
                    progress?.ReportStep(i + 1, roomData.Length);
                }

                cancellationToken.ThrowIfCancellationRequested();
                if (!builder.build_building())
                {
                    throw new BuildingCreationException(builder.get_error());
                }

                cancellationToken.ThrowIfCancellationRequested();
                if (!builder.build_model())
                {
                    throw new ModelCreationException(builder.get_error());
                }

                // Only the model key leaves this block; the ModelBuilder is disposed right after.
                modelId = builder.get_model().id;
            }

            // Read while the project is still open; the project is closed only after this call.
            var energySettings =
                ModelSettings.Create(modelId, dataStore, settings, Logger);

            Logger.LogInformation($"Model created: {modelId}");
            mte_csharp.close_project(dataStore);

            return new MteModel(modelId, projectDirectory, energySettings, _fileSystemProvider, isTemporary);
        }
        catch
        {
            // Any failure inside the try, including cancellation, closes the project, deletes the
            // new project directory and rethrows the original exception.
            mte_csharp.close_project(dataStore);
            // Clean up project directory on failure
            _fileSystemProvider.DeleteDirectoryIfExists(projectDirectory);
            throw;
        }
    }

    public async Task<ISimulationResult> AnalyzeAsync(MteModel model, IProgress<double>? progress = null,
        CancellationToken cancellationToken = default)
    {
        EnsureInitialized();

        // The project path is quoted so that a directory with spaces stays one argument.
        var arguments = $"analyze --model={model.Key:D} --project=\"{model.ProjectDirectory}\"";
        if (DeveloperSettings.LaunchDebuggerInChildProcesses)
        {
            // Pass debug flag to CLI child process
            arguments += " --debug";
        }

        var result = await MteCli.ExecuteAsync(arguments, progress, cancellationToken).ConfigureAwait(false);
        // A failed CLI run is logged and raised as MteException, carrying the CLI's own result
        // message.
        if (!result.Result)
        {
            Logger.LogError(result.Message);
            throw new MteException(result.Message);
        }

        Logger.LogInformation(result.Message);
        // Results are read from disk through LoadAsync, the same path used to reopen earlier runs.
        return await LoadAsync(model, cancellationToken).ConfigureAwait(false);
    }

    public Task<ISimulationResult> LoadAsync(MteModel model, CancellationToken cancellationToken = default)
    {
        EnsureInitialized();

        // Static, so it captures nothing and works only from the MteModel it is given.
        static ISimulationResult Process(MteModel model)
        {
            using var results = new ResultsManager();
            // Result data is read from the file when requested and is not kept in memory.
            results.set_data_loading_option(DataLoadingOption.LoadAsNeededDontStore);
            Contract.Assert(results.load_results_file(MteModel.SimulationId, model.ResultPath, model.ProjectPath));

            // The project is opened after the results file is loaded and is closed in finally,
            // whether or not building the result data throws.
            var project = mte_csharp.open_project(model.ProjectPath);
            Contract.Assert(project != null);
            try
            {
                var assumptionsData = AssumptionResultData.Create(project, model, Logger);
                var simulationData = SimulationResultData.Create(project, model, results);
                return new SimulationResult(assumptionsData, simulationData);
            }
            finally
            {
                mte_csharp.close_project(project);
            }
        }

        // The token only stops the work from starting; once Process runs, it is not checked.
        return Task.Run(() => Process(model), cancellationToken);
    }


    private void EnsureDirectoriesExist(string projectDirectory)
    {
        _fileSystemProvider.CreateDirectory(projectDirectory);
    }

    /// <summary>
    /// Adds one surface of unknown type, then cuts each of its holes and adds each of its openings,
    /// also of unknown type, all converted with the same transform.
    /// </summary>
    private static void AddSurfaceToBuilder(ModelBuilder builder, Surface surface, dmat4 transform)
    {
        Contract.Assert(builder.add_surface(new ixrarix.mte.spatial.proxies.Surface { type = SurfaceType.Unknown },
            Convert(surface.Vertices, in transform)));
        foreach (var hole in surface.Holes)
        {
            Contract.Assert(builder.cut_hole(Convert(hole, in transform)));
        }

        foreach (var opening in surface.Openings)
        {
            var data = new Opening { type = OpeningType.Unknown };
            Contract.Assert(builder.add_opening(data, Convert(opening, in transform)));
        }
    }


    /// <summary>
    /// Maps each vertex through the transform into MTE coordinates and keeps the loop's vertex
    /// order; the matrix is passed by reference with in.
    /// </summary>
    private static Points Convert(ImmutableArray<dvec3> polyloop, in dmat4 transform)
    {
        var points = new Points();
        foreach (var point in polyloop)
        {
            var transformed = transform.ApplyTo(point);
            points.Add(new Vec3(transformed.x, transformed.y, transformed.z));
        }

        return points;
    }
}
