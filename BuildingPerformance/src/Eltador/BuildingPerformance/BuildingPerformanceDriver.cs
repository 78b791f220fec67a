/*
 * Detects rooms, floors and buildings in a flat world snapshot, gives them stable identities, and
 * runs an energy simulation over the detected rooms. DetectRoomsAsync runs the detection and asks
 * the three rediscovery components for IDs. It fills a single immutable Cache value with arrays
 * that are parallel by room index, then persists the result. RunAnalysisAsync reads that cache to
 * build and simulate the energy model, and stores the simulation result back into it. User room
 * names and types live in the same cache. They are merged from UpdateRoomConfigsAsync and from
 * external storage changes, and every read or replacement of the cache happens under one
 * semaphore.
 */
using System.Diagnostics;
using Eltador.BuildingPerformance.Cli;
using Eltador.BuildingPerformance.Cli.Results;
using Eltador.BuildingPerformance.RoomDetection;
using Eltador.BuildingPerformance.RoomDetection.Common;
using Eltador.BuildingPerformance.RoomDetection.Shells;
using Eltador.Cad.FlatWorld;
using GlmSharp;
using Eltador.Integration.Extensions;
using LibTessDotNet.Double;
using System.Collections.Immutable;
using System.Runtime.InteropServices;
using System.Text.Json;


namespace Eltador.BuildingPerformance;

/// <summary>
/// Serves as the single owner of detection and analysis state. It must be disposed to detach from
/// the storage event it subscribes to in the constructor.
/// </summary>
internal sealed class BuildingPerformanceDriver : IBuildingPerformanceDriver, IDisposable
{
    /// <summary>MTE-only override for non-void detection.</summary>
    private const double MteNonVoidRoomMinHeight = 1.5;

    private readonly ILogger _logger;
    private readonly EnergyAnalyzer _energyAnalyzer;
    private readonly IWorldAnalysisStorage _worldAnalysisStorage;
    private readonly IRoomRediscovery _roomRediscovery;
    private readonly IFloorRediscovery _floorRediscovery;
    private readonly IBuildingRediscovery _buildingRediscovery;
    /// <summary>
    /// Replaced only as a whole value while _cacheSemaphore is held, so readers see either the old
    /// or the new set of parallel arrays and never a mix.
    /// </summary>
    private Cache _cache;
    private bool _disposed;

    public event EventHandler<ImmutableArray<RoomConfigUpdate>>? RoomConfigsChanged;

    public BuildingPerformanceDriver(ILogger logger, EnergyAnalyzer energyAnalyzer, IWorldAnalysisStorage worldAnalysisStorage,
        IRoomRediscovery roomRediscovery, IFloorRediscovery floorRediscovery, IBuildingRediscovery buildingRediscovery)
    {
        this._logger = logger;
        this._energyAnalyzer = energyAnalyzer;
        this._worldAnalysisStorage = worldAnalysisStorage;
        // Subscribed here and removed again in Dispose, so external edits to stored data reset the
        // rediscovery state and user configs.
        this._worldAnalysisStorage.DataChangedExternally += this.WorldAnalysisStorage_DataChangedExternally;
        this._roomRediscovery = roomRediscovery;
        this._floorRediscovery = floorRediscovery;
        this._buildingRediscovery = buildingRediscovery;

        // Seeds the rediscovery components with persisted fingerprints so the next detection can
        // map shells back to previously known room, floor and building IDs.
        StoredRoomDetectionObjects storedObjects = this._worldAnalysisStorage.GetRoomDetectionObjects();
        this._roomRediscovery.ResetFromPersistentData(storedObjects.Rooms);
        this._floorRediscovery.ResetFromPersistentData(storedObjects.Floors);
        this._buildingRediscovery.ResetFromPersistentData(storedObjects.Buildings);

        // Only the user configs come from storage at construction; every detection-derived array
        // stays empty until DetectRoomsAsync succeeds.
        ImmutableDictionary<RoomId, string> userAssignedNames = storedObjects.Rooms.ToImmutableDictionary(x => x.Key, x => x.Value.Name);
        ImmutableDictionary<RoomId, RoomType?> userAssignedRoomTypes = storedObjects.Rooms.ToImmutableDictionary(x => x.Key, x => x.Value.Type);
        this._cache = new(RoomIndices: ImmutableDictionary<RoomId, int>.Empty, RoomIds: ImmutableArray<RoomId>.Empty,
            FloorIds: ImmutableArray<FloorId>.Empty, BuildingIds: ImmutableArray<BuildingId>.Empty, Detection: default,
            UserAssignedNames: userAssignedNames, UserAssignedRoomTypes: userAssignedRoomTypes, RoomTypesAreIgnored: ImmutableArray<bool>.Empty,
            RoomGeometries: ImmutableArray<RoomGeometry>.Empty, RoomFloorAreas: ImmutableArray<double>.Empty, SimulationResult: null, AnalyzedWorld: null);
    }

    /// <summary>
    /// A count of one makes this an async mutex guarding _cache and the rediscovery components,
    /// including across awaits, which a lock statement cannot span.
    /// </summary>
    private readonly SemaphoreSlim _cacheSemaphore = new(initialCount: 1, maxCount: 1);

    /// <summary>
    /// All ImmutableArray members indexed by room share the index given by RoomIndices. Because
    /// this is a record struct, each assignment or return yields a separate value holding the same
    /// immutable collections.
    /// </summary>
    internal readonly record struct Cache(
        ImmutableDictionary<RoomId, int> RoomIndices,
        ImmutableArray<RoomId> RoomIds,
        ImmutableArray<FloorId> FloorIds,
        ImmutableArray<BuildingId> BuildingIds,
        RoomDetection.RoomDetectionResult Detection,
        ImmutableDictionary<RoomId, string> UserAssignedNames,
        ImmutableDictionary<RoomId, RoomType?> UserAssignedRoomTypes,
        ImmutableArray<bool> RoomTypesAreIgnored,
        ImmutableArray<RoomGeometry> RoomGeometries,
        ImmutableArray<double> RoomFloorAreas,
        ISimulationResult? SimulationResult,
        AnalyzedWorld? AnalyzedWorld)
    {
        /// <summary>
        ///     A mapping from <see cref="RoomId" /> to the index in the arrays derived from detection within <see cref="Detection" />.
        /// </summary>
        public ImmutableDictionary<RoomId, int> RoomIndices { get; init; } = RoomIndices;

        /// <summary>
        ///     The <see cref="RoomId" />s of the rooms from the last successful detection.
        /// </summary>
        public ImmutableArray<RoomId> RoomIds { get; init; } = RoomIds;

        /// <summary>
        ///     The <see cref="FloorId" />s of the floors from the last successful detection.
        /// </summary>
        public ImmutableArray<FloorId> FloorIds { get; init; } = FloorIds;

        /// <summary>
        ///     The <see cref="BuildingId" />s of the buildings from the last successful detection.
        /// </summary>
        public ImmutableArray<BuildingId> BuildingIds { get; init; } = BuildingIds;

        /// <summary>
        ///     The results of the last successful analysis preparation.
        /// </summary>
        public RoomDetection.RoomDetectionResult Detection { get; init; } = Detection;

        /// <summary>
        ///     Maps <see cref="RoomId" />s to the user assigned names.
        /// </summary>
        /// <remarks>
        ///     This is a copy from the world analysis storage.
        /// </remarks>
        public ImmutableDictionary<RoomId, string> UserAssignedNames { get; init; } = UserAssignedNames;

        /// <summary>
        ///     Maps <see cref="RoomId" />s to the user assigned types.
        /// </summary>
        /// <remarks>
        ///     This is a copy from the world analysis storage.
        /// </remarks>
        public ImmutableDictionary<RoomId, RoomType?> UserAssignedRoomTypes { get; init; } = UserAssignedRoomTypes;

        /// <summary>
        ///     Parallel array to <see cref="RoomIds" /> that specifies whether a room will be ignored by MTE
        ///     (because it's not within interesting bounds) or not.
        /// </summary>
        public ImmutableArray<bool> RoomTypesAreIgnored { get; init; } = RoomTypesAreIgnored;

        /// <summary>
        ///     Parallel array to <see cref="RoomIds" /> that specifies the
        ///     geometries for rendering the detected rooms.
        /// </summary>
        public ImmutableArray<RoomGeometry> RoomGeometries { get; init; } = RoomGeometries;

        /// <summary>
        ///     Parallel array to <see cref="RoomIds" /> that specifies the floor area of each room
        ///     in square meters.
        /// </summary>
        public ImmutableArray<double> RoomFloorAreas { get; init; } = RoomFloorAreas;

        /// <summary>
        ///     The result of the last simulation.
        /// </summary>
        public ISimulationResult? SimulationResult { get; init; } = SimulationResult;

        /// <summary>
        ///     The model of the world that created <see cref="SimulationResult" /> and <see cref="Detection" />.
        /// </summary>
        public AnalyzedWorld? AnalyzedWorld { get; init; } = AnalyzedWorld;
    }

    /// <summary>
    /// Returns the struct by value under the semaphore, giving callers a consistent snapshot that
    /// later cache replacements do not alter.
    /// </summary>
    internal Cache GetCacheCopy()
    {
        using (this._cacheSemaphore.WaitScoped())
            return this._cache;
    }

    /// <summary>
    ///     Indicates that <see cref="DetectRoomsAsync" /> must be called before
    ///     <see cref="RunAnalysisAsync" />.
    /// </summary>
    public bool RoomDetectionRunRequired { get; private set; } = true;

    /// <summary>
    /// Merges the updates into the cached user configs and then persists them. When an ID appears
    /// several times in the list, the last entry wins.
    /// </summary>
    public async Task UpdateRoomConfigsAsync(IReadOnlyList<RoomConfigUpdate> roomsToUpdate,
        CancellationToken cancellationToken)
    {
        ObjectDisposedException.ThrowIf(this._disposed, this);

        // Taking the semaphore serializes this merge with detection, analysis and the
        // external-change handler, so none of them overwrite each other's cache replacement.
        using (await this._cacheSemaphore.WaitScopedAsync(cancellationToken).ConfigureAwait(false))
        {
            // get the copy of persistent data for modification
            var userAssignedNames = this._cache.UserAssignedNames.ToDictionary();
            var userAssignedTypes = this._cache.UserAssignedRoomTypes.ToDictionary();

            // do modification
            foreach (var config in roomsToUpdate)
            {
                // IDs not present in the current detection are still stored, so configs for rooms
                // outside the last result are kept.
                userAssignedNames[config.Id] = config.Name;
                userAssignedTypes[config.Id] = config.Type;
            }

            // store it back
            this._cache = this._cache with
            {
                UserAssignedNames = userAssignedNames.ToImmutableDictionary(),
                UserAssignedRoomTypes = userAssignedTypes.ToImmutableDictionary()
            };
            // Runs after the in-memory cache has already been replaced, so a failure here leaves
            // the cache updated but not persisted.
            await this._worldAnalysisStorage.UpdateRoomConfigsAsync(roomsToUpdate).ConfigureAwait(false); // persistently
        }
    }

    /// <summary>
    /// Detects rooms, assigns rediscovered IDs, builds the new cache and persists it. It returns
    /// the rooms, floors and buildings built from that new cache.
    /// </summary>
    public async Task<RoomDetectionResult> DetectRoomsAsync(FlatWorldSnapshot world, IProgress<double> progress,
        CancellationToken cancellationToken = default)
    {
        ObjectDisposedException.ThrowIf(_disposed, this);
        try
        {
            // Task.Run moves the CPU-bound voxel detection off the caller's thread; the token only
            // prevents the start if it is already cancelled.
            return await Task.Run(
                    async () =>
                    {
                        // Checked again because Dispose may have run between the outer check and
                        // the moment the queued task starts.
                        ObjectDisposedException.ThrowIf(_disposed, this);

                        using var perf = PerfSession.Global?.StartTrace(nameof(DetectRoomsAsync));

                        // Detection runs without the semaphore, so config updates are not blocked
                        // during the long detection step.
                        var (detectionResult, _) = WorldAnalyzer.DetectRooms(world, collectDetectionDetails: false, progress, cancellationToken);
                        // An empty result raises RoomGeometryException. The general catch below
                        // logs it as critical and rethrows it, and the previous cache stays
                        // intact.
                        if (detectionResult.Shells.Length == 0)
                        {
                            throw new RoomGeometryException("Analysis cannot be completed when there are no rooms.");
                        }

                        // The semaphore covers only rediscovery, persistence and the cache swap,
                        // keeping the rediscovery components consistent with _cache.
                        using (await this._cacheSemaphore.WaitScopedAsync(cancellationToken).ConfigureAwait(false))
                        {
                            // Order matters here: floor rediscovery consumes the room IDs and
                            // building rediscovery consumes the floor IDs.
                            RoomId[] roomIds = this._roomRediscovery.Rediscover(detectionResult.Shells, detectionResult.Floors,
                                detectionResult.FloorIndices, detectionResult.Space.GetGridOriginInVoxels());
                            FloorId[] floorIds = this._floorRediscovery.Rediscover(detectionResult.FloorIndices, roomIds);
                            BuildingId[] buildingIds = this._buildingRediscovery.Rediscover(detectionResult.Floors, floorIds);

                            // Built from scratch, so SimulationResult and AnalyzedWorld become
                            // null and any earlier analysis is dropped. ToImmutableDictionary
                            // throws on duplicate room IDs; IDs [A, B] give {A: 0, B: 1}. A shell
                            // 1.2 high is flagged ignored, while one 2.7 high is not.
                            Cache newCache = new()
                            {
                                RoomIndices = roomIds.Index().ToImmutableDictionary(keySelector: pair => pair.Item, elementSelector: pair => pair.Index),
                                RoomIds = ImmutableCollectionsMarshal.AsImmutableArray(roomIds),
                                FloorIds = ImmutableCollectionsMarshal.AsImmutableArray(floorIds),
                                BuildingIds = ImmutableCollectionsMarshal.AsImmutableArray(buildingIds),
                                Detection = detectionResult,
                                UserAssignedNames = this._cache.UserAssignedNames,
                                UserAssignedRoomTypes = this._cache.UserAssignedRoomTypes,
                                RoomTypesAreIgnored = detectionResult.Shells.Select(s => s.GetHeight() < MteNonVoidRoomMinHeight).ToImmutableArray(),
                                RoomGeometries = detectionResult.Shells.Select(s => CreateRoomGeometry(s, detectionResult.Space)).ToImmutableArray(),
                                RoomFloorAreas = detectionResult.Shells.Select(shell => shell.GetFloorArea()).ToImmutableArray()
                            };

                            // These hold only if the room IDs are distinct and Rediscover returned
                            // one ID per shell.
                            Contract.Assert(newCache.RoomIndices.Count == newCache.RoomIds.Length);
                            Contract.Assert(newCache.RoomTypesAreIgnored.Length == newCache.RoomIds.Length);

                            // Rooms without a user config are persisted with default name and type
                            // values, alongside the fingerprint the rediscovery step now knows for
                            // each ID.
                            PersistentRoomData[] dbRooms = [.. roomIds.Select(id => new PersistentRoomData(id,
                                newCache.UserAssignedNames.GetValueOrDefault(id),
                                newCache.UserAssignedRoomTypes.GetValueOrDefault(id),
                                this._roomRediscovery.KnownFingerprints[id]))];

                            PersistentFloorData[] dbFloors = [.. floorIds.Select(id => new PersistentFloorData(id, Name: null, this._floorRediscovery.KnownFingerprints[id]))];

                            PersistentBuildingData[] dbBuildings = [.. buildingIds.Select(id => new PersistentBuildingData(id, Name: null, this._buildingRediscovery.KnownFingerprints[id]))];

                            // Persistence happens before the cache swap, so if it throws, both
                            // _cache and RoomDetectionRunRequired keep their previous values.
                            await this._worldAnalysisStorage.UpdateDetectedRoomsAsync(dbRooms, dbFloors, dbBuildings).ConfigureAwait(false);
                            progress?.Report(1.0);
                            this._logger.LogInformation("BuildingPerformance analysis preparation completed successfully");
                            this.RoomDetectionRunRequired = false;
                            this._cache = newCache;
                            return new RoomDetectionResult(CreateDetectedRooms(in newCache), CreateFloors(in newCache),
                                CreateBuildings(in newCache));
                        }
                    },
                    cancellationToken)
                .ConfigureAwait(false);
        }
        catch (OperationCanceledException)
        {
            // Cancellation is logged only as a warning and rethrown, so callers can tell it apart
            // from failures.
            this._logger.LogWarning("Room detection was cancelled.");
            throw;
        }
        catch (Exception e)
        {
            // Every other failure, including the no-rooms case, is logged as critical and rethrown
            // unchanged.
            this._logger.LogException(e, "Room detection failed to complete.", LogLevel.Critical);
            throw;
        }
    }

    private static ImmutableArray<DetectedBuilding> CreateBuildings(in Cache cache) => [.. cache.BuildingIds.Select(id => new DetectedBuilding(id))];

    /// <summary>
    /// Sums room floor areas per floor. With FloorIndices [0, 1, 0] and RoomFloorAreas [10, 20, 5],
    /// floor 0 gets 15 and floor 1 gets 20.
    /// </summary>
    private static ImmutableArray<DetectedFloor> CreateFloors(in Cache cache)
    {
        var floorAreas = new double[cache.Detection.Floors.Length];
        for (int roomIndex = 0; roomIndex < cache.Detection.FloorIndices.Length; roomIndex++)
        {
            floorAreas[cache.Detection.FloorIndices[roomIndex]] += cache.RoomFloorAreas[roomIndex];
        }

        // Zip pairs each floor with its summed area and its rediscovered ID by position and stops
        // at the shortest sequence.
        return [.. cache.Detection.Floors.Zip(floorAreas, cache.FloorIds).Select(t => new DetectedFloor(t.First.Building, t.First.Level, t.First.Elevation, t.Second, t.Third))];
    }

    /// <summary>
    /// Joins the parallel cache arrays into one DetectedRoom per room index; each room's building
    /// is taken from the floor it belongs to.
    /// </summary>
    private static ImmutableArray<DetectedRoom> CreateDetectedRooms(in Cache cache)
    {
        var detectedRooms = new DetectedRoom[cache.RoomIds.Length];
        for (var i = 0; i < detectedRooms.Length; i++)
        {
            var roomId = cache.RoomIds[i];
            detectedRooms[i] = new DetectedRoom(roomId, cache.Detection.Floors[cache.Detection.FloorIndices[i]].Building, cache.Detection.FloorIndices[i],
                cache.UserAssignedNames.GetValueOrDefault(roomId), cache.UserAssignedRoomTypes.GetValueOrDefault(roomId), cache.RoomTypesAreIgnored[i], cache.RoomGeometries[i],
                cache.RoomFloorAreas[i]);
        }
        // Wraps the array without copying it; this is sound only because the array is not touched
        // after this point.
        return ImmutableCollectionsMarshal.AsImmutableArray(detectedRooms);
    }

    /// <summary>
    /// Tessellates each shell surface, including its holes, into triangles and appends them to one
    /// shared mesh. The voxel-to-world graph transform is returned alongside the mesh.
    /// </summary>
    private static RoomGeometry CreateRoomGeometry(RoomShell shell, WorldSpace space)
    {
        var vertices = new List<vec3>();
        var indices = new List<uint>();
        foreach (var surface in shell.Surfaces)
        {
            var tess = new Tess();
            // Stops LibTess from emitting degenerate zero-area polygons. With the default polygon
            // size of three, the output elements are triangles.
            tess.NoEmptyPolygons = true;
            ContourVertex[] outerLine = [.. surface.Vertices.Select(v => new ContourVertex { Position = new Vec3 { X = v.x, Y = v.y, Z = v.z } })];
            tess.AddContour(outerLine);
            foreach (var hole in surface.Holes)
            {
                ContourVertex[] holeLine = [.. hole.Select(v => new ContourVertex { Position = new Vec3 { X = v.x, Y = v.y, Z = v.z } })];
                tess.AddContour(holeLine);
            }
            tess.Tessellate(elementType: ElementType.Polygons);
            // Tessellator indices start at zero for every surface, so they are offset by the
            // vertices already added. If the first surface produced 4 vertices, the second
            // surface's index 0 becomes 4.
            int verticesCount = vertices.Count;
            vertices.AddRange(tess.Vertices.Select(v => (vec3)new dvec3(v.Position.X, v.Position.Y, v.Position.Z)));
            // Surfaces facing left, backward or down keep the tessellator's order, while the
            // others are reversed. Reversing the whole list flips every triangle's winding so the
            // faces are oriented consistently.
            IEnumerable<uint> tessIndices = surface.Direction is Direction.Left or Direction.Backward or Direction.Down
                ? tess.Elements.Select(el => (uint)(el + verticesCount))
                : tess.Elements.Select(el => (uint)(el + verticesCount)).Reverse();
            indices.AddRange(tessIndices);
        }

        // The translation is the world position of voxel origin (0,0,0), and the 3x3 upper-left
        // part of the same transform gives rotation and scale.
        var p = (vec3)space.VoxelToWorldGraph.ApplyTo((vec3)ivec3.Zero);
        var rotationScale = new mat3(space.VoxelToWorldGraph.ToFloatMat4());
        return new RoomGeometry(new RoomTransformation(rotationScale, p), new RoomMesh([.. vertices], [.. indices]));
    }

    /// <summary>
    /// Builds and simulates the energy model from the cached detection and stores the result in the
    /// cache. The semaphore is held for the whole run, so config updates and external-change
    /// handling wait until it finishes.
    /// </summary>
    public async Task<AnalysisResult> RunAnalysisAsync(BuildingPerformanceSettings settings, IProgress<double> progress, CancellationToken cancellationToken = default)
    {
        ObjectDisposedException.ThrowIf(this._disposed, this);

        using var perf = PerfSession.Global?.StartTrace(nameof(RunAnalysisAsync));
        using (var _ = await this._cacheSemaphore.WaitScopedAsync(cancellationToken).ConfigureAwait(false))
        {
            Cache cache = this._cache;
            try
            {
                // Without a successful detection there are no room indices, so an empty result is
                // returned instead of an error.
                if (cache.RoomIndices.IsEmpty)
                {
                    return new(World: default, Rooms: [], Buildings: []);
                }

                using MteModel model = this._energyAnalyzer.BuildModel(roomData: [.. cache.RoomIds.Select((roomId, i) =>
                    (roomId,
                    Index: i,
                    FloorIndex: cache.Detection.FloorIndices[i],
                    BuildingIndex: cache.Detection.BuildingIndices[i],
                    cache.Detection.Shells[i],
                    IntendedType: cache.UserAssignedRoomTypes.GetValueOrDefault(roomId)))],
                        voxelToMte: cache.Detection.Space.VoxelToMte, settings: settings, progress?.CreateRange(0, 0.3), cancellationToken: cancellationToken);

                cancellationToken.ThrowIfCancellationRequested();
                ISimulationResult? simulationResult = await this._energyAnalyzer.AnalyzeAsync(model, progress?.CreateRange(0.3, 0.9), cancellationToken)
                    .ConfigureAwait(false);

                AnalysisResultVars rawResult = ResultReader.Read(simulationResult);

                // Serializing the raw results can be costly, so it happens only when debug logging
                // is enabled.
                if (this._logger.IsEnabled(LogLevel.Debug))
                {
                    this._logger.LogInformation("Analysis Results:\n" + JsonSerializer.Serialize(rawResult, AnalysisResultVars.SerializerOptions));
                }

                cancellationToken.ThrowIfCancellationRequested();
                // Energy intensity is total energy divided by total floor area, so 50,000 over 500
                // m² gives 100. This is a double division, so a zero total yields infinity or NaN
                // rather than an exception.
                var world = new AnalyzedWorld(
                    new ValueWithBenchmarks(
                        Value: rawResult.TotalEnergy / cache.RoomFloorAreas.Sum(),
                        BenchmarkDeciles: rawResult.BenchmarkDeciles),
                    TotalEnergy: rawResult.TotalEnergy,
                    PeakLoads: rawResult.TotalPeakLoad,
                    HeatingPeak: rawResult.TotalHeatingPeak,
                    CoolingPeak: rawResult.TotalCoolingPeak,
                    CarbonEmission: rawResult.TotalCarbonEmission,
                    EnergyEndUse: new EnergyEndUse(rawResult.TotalLighting, rawResult.TotalSpaceHeating, rawResult.TotalSpaceCooling, rawResult.TotalWaterHeating, rawResult.TotalEquipment),
                    HottestDay: rawResult.HottestDay, ColdestDay: rawResult.ColdestDay);

                ImmutableArray<AnalyzedBuilding> analyzedBuildings = [.. rawResult.Buildings.Select(r => new AnalyzedBuilding(r.ComfortableRoomCount, r.MonthlyComfortableRoomCount))];

                // Relies on rawResult.Rooms being in the same order as cache.RoomIds, so solar and
                // internal gains are divided by the matching room's floor area; the assert below
                // checks the count.
                ImmutableArray<AnalyzedRoom> analyzedRooms = [.. rawResult.Rooms.Select((r, i) =>
                    new AnalyzedRoom(HeatingEnergy: r.HeatingEnergy,
                        CoolingEnergy: r.CoolingEnergy,
                        PeakLoad: r.PeakLoad,
                        HeatingPeak: r.HeatingPeak,
                        CoolingPeak: r.CoolingPeak,
                        SolarGains: r.SolarGain / cache.RoomFloorAreas[i],
                        InternalGains: r.InternalGain / cache.RoomFloorAreas[i],
                        AnnualComfort: r.AnnualComfort,
                        HottestDayComfort: r.HottestDayComfort,
                        ColdestDayComfort: r.ColdestDayComfort))];

                Contract.Assert(analyzedRooms.Length == cache.RoomIds.Length);

                // Detection, IDs and user configs are carried over unchanged; only the simulation
                // output is attached.
                Cache newCache = cache with
                {
                    SimulationResult = simulationResult,
                    AnalyzedWorld = world,
                };

                this._cache = newCache;


                progress?.Report(1.0);
                this._logger.LogInformation("BuildingPerformance analysis completed successfully");
                return new(world, analyzedRooms, analyzedBuildings);
            }
            catch (OperationCanceledException)
            {
                this._logger.LogWarning("BuildingPerformance analysis was cancelled.");
                throw;
            }
            catch (RoomCreationException e)
            {
                // The exception's Index points into the detection clusters, so the room's voxel
                // bounds can be logged to help locate it.
                var bounds = cache.Detection.Clusters[e.Index].Bounds;
                this._logger.LogException(e, $"BuildingPerformance error adding room {e.Id} (min: {bounds.Min}, max: {bounds.Max}): {e.BuilderError}", LogLevel.Critical);
                throw;
            }
            catch (ModelBuilderException e)
            {
                this._logger.LogException(e, "BuildingPerformance error creating model: " + e.BuilderError, LogLevel.Critical);
                throw;
            }
            catch (Exception e)
            {
                this._logger.LogException(e, "BuildingPerformance analysis failed to complete.", LogLevel.Critical);
                throw;
            }
        }
    }

    /// <summary>
    /// Runs on whatever thread raises the storage event and waits synchronously on the semaphore.
    /// It reloads the rediscovery fingerprints, merges the modified room configs and marks
    /// detection as required again.
    /// </summary>
    private void WorldAnalysisStorage_DataChangedExternally(object? sender, StoredDataChangedEventArgs e)
    {
        using (this._cacheSemaphore.WaitScoped())
        {
            StoredRoomDetectionObjects storedObjects = this._worldAnalysisStorage.GetRoomDetectionObjects();
            this._roomRediscovery.ResetFromPersistentData(storedObjects.Rooms);
            this._floorRediscovery.ResetFromPersistentData(storedObjects.Floors);
            this._buildingRediscovery.ResetFromPersistentData(storedObjects.Buildings);
            
            var updatedNames = this._cache.UserAssignedNames.ToDictionary();
            var updatedTypes = this._cache.UserAssignedRoomTypes.ToDictionary();
            // Rooms from the event overwrite cached configs by ID; rooms not in the event keep
            // their current values.
            foreach (var room in e.ModifiedRooms.Values)
            {
                updatedNames[room.Id] = room.Name;
                updatedTypes[room.Id] = room.Type;
            }

            this._cache = this._cache with { UserAssignedNames = updatedNames.ToImmutableDictionary(), UserAssignedRoomTypes = updatedTypes.ToImmutableDictionary() };
            this.RoomDetectionRunRequired = true;
        }

        // Raised after the semaphore has been released, so handlers can call back into this driver
        // without deadlocking.
        if (e.ModifiedRooms.Count > 0)
        {
            this.RoomConfigsChanged?.Invoke(this, [.. e.ModifiedRooms.Values.Select(x => new RoomConfigUpdate(x.Id, x.Name, x.Type))]);
        }
    }

    public void Dispose()
    {
        // Exchange returns the previous flag, so only the first call gets past this point and
        // repeated Dispose calls do nothing.
        if (Interlocked.Exchange(ref this._disposed, true))
        {
            return;
        }

        this._cacheSemaphore.Dispose();
        this._worldAnalysisStorage.DataChangedExternally -= this.WorldAnalysisStorage_DataChangedExternally;
    }
}
