namespace Eltador.BuildingPerformance
{
	/// <summary>
	/// Members take implicit values from their position, so inserting or reordering one renumbers
	/// every member after it.
	/// </summary>
	public enum BuildingType
	{
		SingleFamily,
		MultiFamily,
		Office,
		SchoolOrUniversity,
		Hospital,
		DiningCafeteriaOrFastFood,
		HotelOrMotel,
		ManufacturingFacility,
		Retail,
		SportsArena,
		Warehouse,
		Transportation,
	}
	/// <summary>
	/// Values run 0 to 8 in declaration order, from ExtremelyHot to Arctic.
	/// </summary>
	public enum ClimateZone
	{
		ExtremelyHot,
		VeryHot,
		Hot,
		Warm,
		Mixed,
		Cool,
		Cold,
		VeryCold,
		Arctic,
	}
	/// <summary>
	/// Implementations are disposable, so the caller ends their lifetime with Dispose.
	/// </summary>
	public interface IBuildingPerformanceDriver : global::System.IDisposable
	{
		global::System.Threading.Tasks.Task UpdateRoomConfigsAsync(global::System.Collections.Generic.IReadOnlyList<global::Eltador.BuildingPerformance.RoomConfigUpdate> roomsToUpdate, global::System.Threading.CancellationToken cancellationToken = default);
		global::System.Threading.Tasks.Task<global::Eltador.BuildingPerformance.RoomDetectionResult> DetectRoomsAsync(global::Eltador.Cad.FlatWorld.FlatWorldSnapshot world, global::System.IProgress<double> progress, global::System.Threading.CancellationToken cancellationToken = default);
		global::System.Threading.Tasks.Task<global::Eltador.BuildingPerformance.AnalysisResult> RunAnalysisAsync(global::Eltador.BuildingPerformance.BuildingPerformanceSettings settings, global::System.IProgress<double> progress, global::System.Threading.CancellationToken cancellationToken = default);
		/// <summary>
		/// Each raise carries the whole batch of updates as one immutable array.
		/// </summary>
		event global::System.EventHandler<global::System.Collections.Immutable.ImmutableArray<global::Eltador.BuildingPerformance.RoomConfigUpdate>> RoomConfigsChanged;
		/// <summary>
		/// Reports whether DetectRoomsAsync has to run again.
		/// </summary>
		bool RoomDetectionRunRequired { get; }
	}
	public interface IBuildingPerformanceReportGenerator
	{
		global::System.Threading.Tasks.Task<global::Eltador.BuildingPerformance.SummaryReport> ReportSummaryAsync(global::System.IProgress<double> progress, global::System.Threading.CancellationToken cancellationToken = default);
		global::System.Threading.Tasks.Task<global::Eltador.BuildingPerformance.DetailedReport> ReportDetailedAsync(global::System.IProgress<double> progress, global::System.Threading.CancellationToken cancellationToken = default);
	}
	/// <summary>
	/// Buildings are rediscovered from floors and floor IDs, floors from room IDs, and rooms from
	/// shells. Rooms must therefore be resolved first, then floors, then buildings.
	/// </summary>
	public interface IBuildingRediscovery
	{
		global::System.Collections.Generic.IReadOnlyDictionary<global::Eltador.BuildingPerformance.BuildingId, global::Eltador.BuildingPerformance.BuildingFingerprint> KnownFingerprints { get; }
		/// <summary>
		/// Replaces the known fingerprints with the stored data, keyed by building ID.
		/// </summary>
		void ResetFromPersistentData(global::System.Collections.Generic.IReadOnlyDictionary<global::Eltador.BuildingPerformance.BuildingId, global::Eltador.BuildingPerformance.PersistentBuildingData> data);
		global::Eltador.BuildingPerformance.BuildingId[] Rediscover(global::System.Collections.Generic.IReadOnlyList<global::Eltador.BuildingPerformance.RoomDetection.Floor> rediscoveredFloors, global::System.Collections.Generic.IReadOnlyList<global::Eltador.BuildingPerformance.FloorId> rediscoveredFloorIds);
	}
	public interface IFloorRediscovery
	{
		global::System.Collections.Generic.IReadOnlyDictionary<global::Eltador.BuildingPerformance.FloorId, global::Eltador.BuildingPerformance.FloorFingerprint> KnownFingerprints { get; }
		void ResetFromPersistentData(global::System.Collections.Generic.IReadOnlyDictionary<global::Eltador.BuildingPerformance.FloorId, global::Eltador.BuildingPerformance.PersistentFloorData> data);
		/// <summary>
		/// Takes the RoomIds produced by room rediscovery, so it runs after
		/// IRoomRediscovery.Rediscover.
		/// </summary>
		global::Eltador.BuildingPerformance.FloorId[] Rediscover(global::System.Collections.Generic.IReadOnlyList<int> floorIndices, global::System.Collections.Generic.IReadOnlyList<global::Eltador.BuildingPerformance.RoomId> rooms);
	}
	public interface IRoomRediscovery
	{
		global::System.Collections.Generic.IReadOnlyDictionary<global::Eltador.BuildingPerformance.RoomId, global::Eltador.BuildingPerformance.RoomFingerprint> KnownFingerprints { get; }
		void ResetFromPersistentData(global::System.Collections.Generic.IReadOnlyDictionary<global::Eltador.BuildingPerformance.RoomId, global::Eltador.BuildingPerformance.PersistentRoomData> data);
		/// <summary>
		/// The shells, floors and floorIndices lists are passed side by side with voxelMin.
		/// </summary>
		global::Eltador.BuildingPerformance.RoomId[] Rediscover(global::System.Collections.Generic.IReadOnlyList<global::Eltador.BuildingPerformance.RoomDetection.Shells.RoomShell> shells, global::System.Collections.Generic.IReadOnlyList<global::Eltador.BuildingPerformance.RoomDetection.Floor> floors, global::System.Collections.Generic.IReadOnlyList<int> floorIndices, global::GlmSharp.dvec3 voxelMin);
	}
	public interface IWorldAnalysisStorage
	{
		event global::System.EventHandler<global::Eltador.BuildingPerformance.StoredDataChangedEventArgs> DataChangedExternally;
		global::Eltador.BuildingPerformance.StoredRoomDetectionObjects GetRoomDetectionObjects();
		/// <summary>
		/// Rooms, floors and buildings are written in one call, so all three levels are updated
		/// together.
		/// </summary>
		global::System.Threading.Tasks.Task UpdateDetectedRoomsAsync(global::System.Collections.Generic.IReadOnlyCollection<global::Eltador.BuildingPerformance.PersistentRoomData> detectedRooms, global::System.Collections.Generic.IReadOnlyCollection<global::Eltador.BuildingPerformance.PersistentFloorData> detectedFloors, global::System.Collections.Generic.IReadOnlyCollection<global::Eltador.BuildingPerformance.PersistentBuildingData> detectedBuildings);
		global::System.Threading.Tasks.Task UpdateRoomConfigsAsync(global::System.Collections.Generic.IReadOnlyCollection<global::Eltador.BuildingPerformance.RoomConfigUpdate> rooms);
	}
	public interface IWorldGraphWriter
	{
		global::System.Threading.Tasks.Task SaveWorldAsync(global::Eltador.Cad.FlatWorld.IFlatWorldHandle flatWorld, string filePath);
	}
	/// <summary>
	/// Numbering starts at 1, so default(RoomType), which is 0, names no room type. The values are
	/// explicit, so reordering members keeps their numbers.
	/// </summary>
	public enum RoomType
	{
		AtriumOrLobby = 1,
		Auditorium = 2,
		ReligiousFacility = 3,
		SportArena = 4,
		BankSaloon = 5,
		MeetingRoom = 6,
		Corridor = 7,
		DiningArea = 8,
		MechanicalRoom = 9,
		FoodPreparationArea = 10,
		GuestRoom = 11,
		Classroom = 12,
		Laboratory = 13,
		LaundryRoom = 14,
		Lounge = 15,
		PrivateOffice = 16,
		OpenPlanOffice = 17,
		InternalParking = 18,
		Pharmacy = 19,
		Restroom = 20,
		Stairwell = 21,
		StorageRoom = 22,
		Workshop = 23,
		ExhibitionSpace = 24,
		Dormitory = 25,
		FitnessCenter = 26,
		ExaminationRoom = 27,
		OperatingRoom = 28,
		PatientRoom = 29,
		Library = 30,
		DressingRoom = 31,
		RetailSpace = 32,
		Kitchen = 33,
		LivingRoom = 34,
		OpenPlanLivingKitchen = 35,
		Bathroom = 36,
		Bedroom = 37,
	}
}

namespace Eltador.BuildingPerformance.Cli.Modules
{
    using System.CommandLine;

    /// <summary>
    /// An interface for modules that can add commands to the root BPCLI command.
    /// </summary>
    internal interface ICliModule
    {
        /// <summary>
        /// Adds this module's commands to the root command.
        /// </summary>
        void Register(RootCommand command);
    }
}

namespace Eltador.BuildingPerformance.Cli.Results
{
	using System;
	using System.Collections.Immutable;

	/// <summary>
	/// A simulation result composed of dynamic timeseries, with access to results data at varying resolutions.
	/// </summary>
	public interface ISimulationResult
	{
		global::Eltador.BuildingPerformance.Cli.Results.ModelSettings Settings { get; }
		global::System.DateTime Timestamp { get; }
		global::Eltador.BuildingPerformance.Cli.Results.SimulationModel Model { get; }


		/// <summary>
		/// Gets the full set of building records in the simulation result.
		/// </summary>
		ImmutableArray<SimulationBuilding> Buildings { get; }

		/// <summary>
		/// Gets the full set of floor records in the simulation result.
		/// </summary>
		ImmutableArray<SimulationFloor> Floors { get; }

		/// <summary>
		/// Gets the full set of room records in the simulation result.
		/// </summary>
		ImmutableArray<SimulationRoom> Rooms { get; }

		/// <summary>
		/// Gets a subrange of results from the table.
		/// </summary>
		/// <param name="variable">The special simulation variable.</param>
		/// <param name="range">The range of entries to include; if null, return the entire range.</param>
		VariableResult GetResult(ResultVariable variable, Range? range = null);

		/// <summary>
		/// Gets ranges of consecutive months.
		/// </summary>
		ImmutableArray<Range> MonthlyRanges { get; }

		/// <summary>
		/// Gets the ranges of consecutive days.
		/// </summary>
		ImmutableArray<Range> DailyRanges { get; }

		/// <summary>
		/// Benchmark decile values.
		/// </summary>
		ImmutableArray<double> BenchmarkDeciles { get; }
	}

	/// <summary>
	/// A special category of simulation results that can be accessed using fixed types instead of extensible variable names.
	/// </summary>
	public enum ResultVariableGroup
	{
		/// <summary>
		/// The special variable is a site or system result.
		/// </summary>
		Global,

		/// <summary>
		/// The special variable is a thermal zone result.
		/// </summary>
		Space,

		/// <summary>
		/// The special variable is an air system result.
		/// </summary>
		System,
	}
}
