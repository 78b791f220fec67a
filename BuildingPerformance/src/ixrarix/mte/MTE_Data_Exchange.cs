/*
 * Declares the enumerations used by the mte bindings and SolarResultsManager, a disposable wrapper
 * around a native solar results object. The apsys, cdb, fuels, geometry and hvac blocks open
 * inside ixrarix.mte, so their enums live in nested namespaces such as ixrarix.mte.hvac. Many
 * enums fix their numbers explicitly, or add First/Last markers and sentinels such as Unknown,
 * MaxValue or NotApplicable, so reordering or inserting members changes the integers callers see.
 * SolarResultsManager has a set order of use: construct it from a result path and project name,
 * query it through mte_csharpPINVOKE calls that take its HandleRef, then Dispose it, which deletes
 * the native object only while this wrapper owns it.
 */
namespace ixrarix.mte
{
	public enum BatchProgressStage
	{
		Other,
		ModelImport,
		SolarCalc,
		ApacheSim,
	}
	public enum MeshCS
	{
		MTE,
		OGL,
		D3D,
	}
	public enum RadianceMode
	{
		SunCast4Cities,
		Daylight,
		OutdoorComfort,
	}
	public enum SetThermalMassStrategy
	{
		SetThicknessOfDenseLayerOnly,
		SetThicknessOfAllLayers,
	}
	/// <summary>
	/// Members before SimInitialising count up from -4, so SimCancelling is -3, SimError -2 and
	/// SimNotStarted -1. SimInitialising restarts at 0, and the rest follow up to SimResultsReady
	/// at 10 and Last at 11. Numeric order therefore does not follow progress: SimComplete (7) is
	/// lower than SimWeatherFileScan (8) and SimRunningRadiance (9).
	/// </summary>
	public enum SimulationStage
	{
		SimResultsError = -4,
		SimCancelling,
		SimError,
		SimNotStarted,
		SimInitialising = 0,
		SimImportingModel,
		SimTransformingModel,
		SimRunningSunCast,
		SimRunningApache,
		SimRunningLEED2009Water,
		SimProcessingResults,
		SimComplete,
		SimWeatherFileScan,
		SimRunningRadiance,
		SimResultsReady,
		Last,
	}
	public enum StatusCode
	{
		Unknown = -1,
		Success = 0,
		Error = 1,
		Cancelled = 2,
	}
	public enum ThermalMassWeight
	{
		VeryLight,
		Light,
		Medium,
		Heavy,
		VeryHeavy,
	}
	public enum ThermalValuesStandard
	{
		ASHRAE = 0,
		ISO = 1,
		CIBSE = 2,
	}
namespace apsys
{
	public enum AdjacencyCondition
	{
		ExternalAir,
		FromSchedule,
	}
	/// <summary>
	/// First is another name for UseSFPs (0), and Last (4) is one past UseAEV (3). Looping from
	/// First while the value is below Last visits exactly the four methods. The same First/Last
	/// pattern recurs in the enums below.
	/// </summary>
	public enum AuxEnergyMethod
	{
		UseSFPs = 0,
		UseSFPsSubjectToMinAEV = 1,
		UseSFPsAndAEV = 2,
		UseAEV = 3,
		Last = 4,
		First = UseSFPs,
	}
	public enum CMMFreeCooling
	{
		NotCMMSystem = 0,
		NaturalVentilation = 1,
		MechanicalVentilation = 2,
		Last = 3,
		First = NotCMMSystem,
	}
	/// <summary>
	/// Members count from 0, so Last is 3 and First = 0 is a second name for AirConditioning.
	/// Because two names share that value, ToString on 0 may return either name.
	/// </summary>
	public enum CoolingMechanism
	{
		AirConditioning,
		MechanicalVentilation,
		NaturalVentilation,
		Last,
		First = 0,
	}
	public enum StorageInsulationType
	{
		Uninsulated = 0,
		LooseJacket = 1,
		FactoryInsulated = 2,
		Last = 3,
		First = Uninsulated,
	}
	public enum StorageSystemLossMode
	{
		StorageLosses = 0,
		InsulationType = 1,
		Last = 2,
		First = StorageLosses,
	}
}
namespace cdb
{
	/// <summary>
	/// ADUnset (-1) lies below First (Fresnel, 0), so a First-to-Last loop skips it. Last is 4, one
	/// past LBNL (3).
	/// </summary>
	public enum AngularDependence
	{
		ADUnset = -1,
		Fresnel = 0,
		Explicit = 1,
		Constant = 2,
		LBNL = 3,
		Last = 4,
		First = Fresnel,
	}
	public enum CompositeCalcMethod
	{
		ASHRAE = 0,
		EN_ISO = 1,
	}
	/// <summary>
	/// None (-1) lies outside the First..Last range. Opaque (0) through Misc (5) are contiguous,
	/// and Last (6) equals their count.
	/// </summary>
	public enum ConstructionClass
	{
		None = -1,
		Opaque = 0,
		Glazed = 1,
		HardLandscaping = 2,
		SoftLandscaping = 3,
		Shade = 4,
		Misc = 5,
		Last = 6,
		First = Opaque,
	}
	public enum ElectrochromicLayerType
	{
		NotElectrochromic,
		ClearState,
		DarkState,
	}
	public enum ExternalShadingDeviceType
	{
		None = 0,
		Shutters = 1,
		Louvres = 2,
	}
	public enum GlazedType
	{
		ExtWindow = 0,
		IntWindow = 1,
		RoofLight = 2,
	}
	public enum InternalShadingDeviceType
	{
		None = 0,
		Curtains = 1,
		Blinds = 2,
	}
	public enum LocalShadingDeviceType
	{
		None,
		Projection,
		WindowRecess,
	}
	/// <summary>
	/// Implicit values run from All = 0 to SuspCeiling = 17. CompositeLayerMat and Glass then jump
	/// to 98 and 99, so the values are not contiguous and the member count cannot serve as an upper
	/// bound.
	/// </summary>
	public enum MaterialCategory
	{
		All,
		Asphalts,
		Boards,
		Brick,
		Carpets,
		Concretes,
		Gravels,
		Insulating,
		Metals,
		Plaster,
		Screeds,
		Sands,
		Tiles,
		Timber,
		IndexGlass,
		Other,
		FloorFinish,
		SuspCeiling,
		CompositeLayerMat = 98,
		Glass = 99,
	}
	public enum OpaqueType
	{
		Ceiling,
		Roof,
		Door,
		Floor,
		Partition,
		ExtWall,
	}
	public enum OverhangType
	{
		Wide,
		Normal,
	}
	public enum PaneCoatingSide
	{
		Uncoated = 0,
		OutsideFilm = 1,
		InsideFilm = 2,
		Blind = 3,
		Last = 4,
		First = Uncoated,
	}
	/// <summary>
	/// The byte base type stores each value in one byte, so every value must fit in 0 to 255. The
	/// five members take 0 to 4.
	/// </summary>
	public enum RadianceSurfaceType : byte
	{
		Trans,
		Glass,
		Plastic,
		Metal,
		Dielectric,
	}
	public enum VapourDefaultType
	{
		DiffusionResistanceFactor,
		Permeance,
		VapourResistivity,
	}
}
namespace fuels
{
	/// <summary>
	/// None (-1) sits outside the First..Last range. The 40 fuels from NatGas (0) to
	/// GridDisplacedElecPV (39) are contiguous, so Last (40) equals their count.
	/// </summary>
	public enum Fuel
	{
		None = -1,
		NatGas = 0,
		LPG = 1,
		Biogas = 2,
		Oil = 3,
		Coal = 4,
		Biomass = 5,
		Elec = 6,
		Waste = 7,
		MiscA = 8,
		MiscB = 9,
		MiscC = 10,
		MiscD = 11,
		MiscE = 12,
		MiscF = 13,
		Anthracite = 14,
		Smokeless = 15,
		Dual = 16,
		GridDisplacedElec = 17,
		MiscG = 18,
		MiscH = 19,
		MiscI = 20,
		MiscJ = 21,
		MiscK = 22,
		MiscL = 23,
		MiscM = 24,
		MiscN = 25,
		MiscO = 26,
		MiscP = 27,
		MiscQ = 28,
		MiscR = 29,
		MiscS = 30,
		MiscT = 31,
		MiscU = 32,
		MiscV = 33,
		MiscW = 34,
		MiscX = 35,
		MiscY = 36,
		MiscZ = 37,
		DistrictHeating = 38,
		GridDisplacedElecPV = 39,
		Last = 40,
		First = NatGas,
	}
	public enum FuelFactorType
	{
		Annual = 0,
		Monthly = 1,
		Profile = 2,
	}
}
namespace geometry
{
	public enum Creation
	{
		Strict = 0,
		Permissive = 1,
	}
	/// <summary>
	/// Overall is 0 and Upward is 1. The eight compass directions follow at 2 to 9, clockwise from
	/// North, so North is 2 and NorthWest is 9.
	/// </summary>
	public enum GlazingAspect
	{
		Overall,
		Upward,
		North,
		NorthEast,
		East,
		SouthEast,
		South,
		SouthWest,
		West,
		NorthWest,
	}
	public enum GlazingMethod
	{
		Strip,
		Stamp,
	}
	public enum GlueMode
	{
		Skip,
		Warn,
		Fail,
	}
}

namespace hvac
{
	public enum BoilerType
	{
		PartLoadCurveBoiler,
		/// <summary>
		/// The SuppressMessage attributes here and below only silence a StyleCop analyzer rule.
		/// They do not change a member's implicit value, so HotWaterBoiler is still 1.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("StyleCop.CSharp.AlignmentRules", "SA1630:Documentation text should contain minimum character length", Justification = "Enum value defined in native codebase")]
		HotWaterBoiler,
		CphpBoilerEquipment,
		AwhpBoiler,
		Unknown,
	}
	/// <summary>
	/// Implicit values run from 0 (PartLoadCurveChiller) to 6 (Unknown). NotApplicable jumps to
	/// 9999, well outside that run.
	/// </summary>
	public enum ChillerType
	{
		PartLoadCurveChiller,
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("StyleCop.CSharp.AlignmentRules", "SA1630:Documentation text should contain minimum character length", Justification = "Enum value defined in native codebase")]
		ElectricWaterCooledChiller,
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("StyleCop.CSharp.AlignmentRules", "SA1630:Documentation text should contain minimum character length", Justification = "Enum value defined in native codebase")]
		ElectricAirCooledChiller,
		TsVirtualDischargeChiller,
		TsVirtualCoolingChiller,
		CphpChillerEquipment,
		Unknown,
		NotApplicable = 9999,
	}
	public enum CoilLocationCircuit
	{
		Primary,
		Secondary,
		Unknown,
	}
	/// <summary>
	/// Every value is implicit, from Room = 0 to Unknown = 41, so inserting a member anywhere
	/// shifts the value of every member after it.
	/// </summary>
	public enum ComponentCategory
	{
		Room,
		Fan,
		Damper,
		HvacZone,
		Inlet,
		Outlet,
		Timeswitch,
		Controller,
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("StyleCop.CSharp.AlignmentRules", "SA1630:Documentation text should contain minimum character length", Justification = "Enum value defined in native codebase")]
		HeatingCoil,
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("StyleCop.CSharp.AlignmentRules", "SA1630:Documentation text should contain minimum character length", Justification = "Enum value defined in native codebase")]
		CoolingCoil,
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("StyleCop.CSharp.AlignmentRules", "SA1630:Documentation text should contain minimum character length", Justification = "Enum value defined in native codebase")]
		AdvancedCoolingCoil,
		Junction,
		Multiplex,
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("StyleCop.CSharp.AlignmentRules", "SA1630:Documentation text should contain minimum character length", Justification = "Enum value defined in native codebase")]
		MultiplexInlet,
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("StyleCop.CSharp.AlignmentRules", "SA1630:Documentation text should contain minimum character length", Justification = "Enum value defined in native codebase")]
		MultiplexOutlet,
		PrototypeSystem,
		Boiler,
		EnhancedBoiler,
		GenericHeatSource,
		HotWaterLoop,
		HeatPump,
		GenericCoolingSource,
		ChilledWaterLoop,
		CoolingEquipment,
		Pump,
		CoolingTower,
		DryFluidCooler,
		CondenserWaterLoop,
		PreCoolingLoop,
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("StyleCop.CSharp.AlignmentRules", "SA1630:Documentation text should contain minimum character length", Justification = "Enum value defined in native codebase")]
		EWCChiller,
		ThermalStorageLoop,
		HeatRecoveryLoop,
		HWLSupplyLoop,
		HWLDemandLoop,
		HWLSecondaryLoop,
		DhwSystem,
		DhwBranch,
		DhwZone,
		DxCoolingSystem,
		Radiator,
		UnitaryCoolingSystem,
		Unknown,
	}
	/// <summary>
	/// Top, Right, Bottom and Left take 0 to 3, in clockwise order. The named ventilation and
	/// multiplex connections follow from 4 to 8, and Unknown is 9.
	/// </summary>
	public enum ConnectionIndexType
	{
		Top,
		Right,
		Bottom,
		Left,
		VentilationInlet,
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("StyleCop.CSharp.AlignmentRules", "SA1630:Documentation text should contain minimum character length", Justification = "Enum value defined in native codebase")]
		MultiplexInletInlet,
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("StyleCop.CSharp.AlignmentRules", "SA1630:Documentation text should contain minimum character length", Justification = "Enum value defined in native codebase")]
		MultiplexInletOutlet,
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("StyleCop.CSharp.AlignmentRules", "SA1630:Documentation text should contain minimum character length", Justification = "Enum value defined in native codebase")]
		MultiplexOutletInlet,
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("StyleCop.CSharp.AlignmentRules", "SA1630:Documentation text should contain minimum character length", Justification = "Enum value defined in native codebase")]
		MultiplexOutletOutlet,
		Unknown,
	}
	public enum ControlledVariable
	{
		FlowRate,
		DryBulbTemperature,
		RelativeHumidity,
		WetBulbTemperature,
		DewPointTemperature,
		PercentageFlow,
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("StyleCop.CSharp.AlignmentRules", "SA1630:Documentation text should contain minimum character length", Justification = "Enum value defined in native codebase")]
		HeatTransfer,
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("StyleCop.CSharp.AlignmentRules", "SA1630:Documentation text should contain minimum character length", Justification = "Enum value defined in native codebase")]
		MoistureInput,
		Enthalpy,
		Unknown,
	}
	/// <summary>
	/// MaxValue (9) follows the system types 0 to 8 and so equals their count. Unknown (10) comes
	/// after it and falls outside the range that MaxValue bounds.
	/// </summary>
	public enum CoolingCoilSystemType
	{
		Legacy,
		ColdWaterLoop,
		UnitaryCooling,
		WatersideEconomizer,
		DirectExpansion,
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("StyleCop.CSharp.AlignmentRules", "SA1630:Documentation text should contain minimum character length", Justification = "Enum value defined in native codebase")]
		WaterToAirHeatPump,
		GenericCoolingSource,
		VariableRefigerantFlow,
		AirToAirHeatPumpAdvancedModel,
		MaxValue,
		Unknown,
	}
	public enum CoolingTowerType
	{
		OpenTower,
		ClosedTower,
		Unknown,
	}
	public enum DesignParameterStatus
	{
		NotTouched,
		Overriden,
		Invalid,
		Autosize,
		Unknown,
	}
	/// <summary>
	/// MaxValue (2) equals the number of models before it, and Unknown is 3.
	/// </summary>
	public enum DhwModel
	{
		ExplicitHwlHxandChr,
		SimpleDhwLoads,
		MaxValue,
		Unknown,
	}
	public enum DhwZoneDemandSourceType
	{
		SpaceLevel,
		ZoneLevel,
		Unknown,
	}
	/// <summary>
	/// NumberOfTypes (2) equals the number of condenser types before it, and Unknown is 3.
	/// </summary>
	public enum DxCoolingCondenserType
	{
		AirCooled,
		EvaporativeCooled,
		NumberOfTypes,
		Unknown,
	}
}
}
namespace ixrarix.mte.results
{
	using ixrarix.std;

	/// <summary>
	/// Wraps one native results object. swigCPtr holds its address, and swigCMemOwn says whether
	/// this wrapper must delete it.
	/// </summary>
	public class SolarResultsManager : global::System.IDisposable
	{
		private global::System.Runtime.InteropServices.HandleRef swigCPtr;

		/// <summary>
		/// While this is true, Dispose deletes the native object. swigRelease clears it to hand
		/// ownership to the caller.
		/// </summary>
		protected bool swigCMemOwn;

		/// <summary>
		/// Takes a pointer that already exists, and cMemoryOwn decides whether this wrapper deletes
		/// it. The HandleRef ties this wrapper to the pointer, so the wrapper stays reachable
		/// during native calls that use it.
		/// </summary>
		internal SolarResultsManager(global::System.IntPtr cPtr, bool cMemoryOwn)
		{
			swigCMemOwn = cMemoryOwn;
			swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
		}

		/// <summary>
		/// For a null wrapper this returns a HandleRef with a zero pointer, so native calls receive
		/// a null pointer instead of the code throwing NullReferenceException.
		/// </summary>
		internal static global::System.Runtime.InteropServices.HandleRef getCPtr(SolarResultsManager obj)
		{
			if (obj != null)
			{
				return obj.swigCPtr;
			}
			return new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
		}

		/// <summary>
		/// Hands the native object to the caller. The ownership flag is cleared before Dispose, so
		/// Dispose only zeroes this wrapper's handle without deleting, and the saved handle is
		/// returned. It throws ApplicationException if this wrapper does not own the memory, and
		/// returns a zero handle for null.
		/// </summary>
		internal static global::System.Runtime.InteropServices.HandleRef swigRelease(SolarResultsManager obj)
		{
			if (obj != null)
			{
				if (!obj.swigCMemOwn)
				{
					throw new global::System.ApplicationException("Cannot release ownership as memory is not owned");
				}

				global::System.Runtime.InteropServices.HandleRef ptr = obj.swigCPtr;
				obj.swigCMemOwn = false;
				obj.Dispose();
				return ptr;
			}
			return new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
		}

		/// <summary>
		/// Runs for wrappers that were never disposed, and deletes the native object only if this
		/// wrapper still owns it.
		/// </summary>
		~SolarResultsManager()
		{
			Dispose(false);
		}

		public void Dispose()
		{
			Dispose(true);
			global::System.GC.SuppressFinalize(this);
		}

		/// <summary>
		/// Locking this serializes concurrent callers. Clearing swigCMemOwn before the delete, and
		/// zeroing swigCPtr afterwards, turns any second call into a no-op, so the native object is
		/// deleted at most once.
		/// </summary>
		protected virtual void Dispose(bool disposing)
		{
			lock (this)
			{
				if (swigCPtr.Handle != global::System.IntPtr.Zero)
				{
					if (swigCMemOwn)
					{
						swigCMemOwn = false;
						mte_csharpPINVOKE.delete_mte_results_SolarResultsManager(swigCPtr);
					}
					swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
				}
			}
		}

		/// <summary>
		/// Creates a new native manager for the given result path and project name, owned by this
		/// wrapper. After construction, any exception recorded on the native side is rethrown here.
		/// </summary>
		public SolarResultsManager(string result_path, string project_name)
			: this(mte_csharpPINVOKE.new_mte_results_SolarResultsManager(result_path, project_name), true)
		{
			if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
		}

		public bool is_loaded()
		{
			bool ret = mte_csharpPINVOKE.mte_results_SolarResultsManager_is_loaded(swigCPtr);
			return ret;
		}

		/// <summary>
		/// units is passed as its int value. The returned vector is wrapped with ownership, so
		/// disposing it is the caller's job.
		/// </summary>
		public DoubleVector get_daylight_results(DaylightUnits units)
		{
			DoubleVector ret = new DoubleVector(mte_csharpPINVOKE.mte_results_SolarResultsManager_get_daylight_results(swigCPtr, (int)units), true);
			return ret;
		}

		public string get_error()
		{
			string ret = mte_csharpPINVOKE.mte_results_SolarResultsManager_get_error(swigCPtr);
			return ret;
		}

		/// <summary>
		/// The lookup is wrapped with ownership, so the caller should dispose it.
		/// </summary>
		public SolarResultsSpaceLookup get_results_lookup()
		{
			SolarResultsSpaceLookup ret = new SolarResultsSpaceLookup(mte_csharpPINVOKE.mte_results_SolarResultsManager_get_results_lookup(swigCPtr), true);
			return ret;
		}

		/// <summary>
		/// The points object is wrapped with ownership, so the caller should dispose it.
		/// </summary>
		public Points get_grid_points()
		{
			Points ret = new Points(mte_csharpPINVOKE.mte_results_SolarResultsManager_get_grid_points(swigCPtr), true);
			return ret;
		}
	}
}
