/*
 * Wraps a native chilled water loop object so managed code can read and write its settings. The
 * object is built either by the public constructor, which allocates a new native object that the
 * wrapper then owns, or around an existing pointer. In both cases the pointer is upcast and handed
 * to Component, which holds the shared ownership flag and the finalizer. Each property forwards to
 * a native get or set call on every access, so no values are cached here. Dispose runs from this
 * class down to Component and deletes the native object at most once.
 */
namespace ixrarix.mte.hvac {

using System;
using System.Runtime.InteropServices;

public class ChilledWaterLoop : Component {
  /// <summary>
  /// Handle to the native object as this type; the base class keeps a separate handle to the upcast
  /// pointer. HandleRef keeps this wrapper reachable for the garbage collector while a native call
  /// that uses it is running.
  /// </summary>
  private HandleRef swigCPtr;

  /// <summary>
  /// Component receives the upcast pointer and stores cMemoryOwn in the shared swigCMemOwn flag,
  /// while this class keeps the original pointer for its own native calls. A true flag makes this
  /// wrapper responsible for deleting the native object.
  /// </summary>
  internal ChilledWaterLoop(IntPtr cPtr, bool cMemoryOwn) : base(mte_csharpPINVOKE.mte_hvac_ChilledWaterLoop_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null wrapper maps to a zero handle instead of throwing, so the setters below and on other
  /// objects can be given null without a managed exception at this point.
  /// </summary>
  internal static HandleRef getCPtr(ChilledWaterLoop obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Hands ownership to the caller. The flag is cleared before Dispose, so Dispose zeroes the
  /// handles without deleting anything, and the saved pointer is returned. A wrapper that does not
  /// own its object throws, and a null wrapper yields a zero handle.
  /// </summary>
  internal static HandleRef swigRelease(ChilledWaterLoop obj) {
    if (obj != null) {
      if (!obj.swigCMemOwn)
        throw new global::System.ApplicationException("Cannot release ownership as memory is not owned");
      HandleRef ptr = obj.swigCPtr;
      obj.swigCMemOwn = false;
      obj.Dispose();
      return ptr;
    } else {
      return new HandleRef(null, IntPtr.Zero);
    }
  }

  /// <summary>
  /// Reached from Dispose() and also from Component's finalizer, because that finalizer calls this
  /// virtual method. The lock and the zero-handle check make a repeated call do nothing.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        // The flag is cleared before the delete, so when base.Dispose runs below it finds the flag
        // false and does not delete the same object again through the upcast pointer.
        if (swigCMemOwn) {
          swigCMemOwn = false;
          mte_csharpPINVOKE.delete_mte_hvac_ChilledWaterLoop(swigCPtr);
        }
        // With the handle zeroed, any later Dispose skips the native delete, and any property call
        // made after disposal passes this zero handle.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      // Reached whether or not the handle was already zero, so the base handle is cleared as well.
      base.Dispose(disposing);
    }
  }

  /// <summary>
  /// This property and the other numeric and bool ones pass the value straight through to the
  /// native accessors on each access.
  /// </summary>
  public double distribution_loss { set { mte_csharpPINVOKE.mte_hvac_ChilledWaterLoop_distribution_loss_set(swigCPtr, value); } get { return mte_csharpPINVOKE.mte_hvac_ChilledWaterLoop_distribution_loss_get(swigCPtr); } }
  public double oversizing_factor { set { mte_csharpPINVOKE.mte_hvac_ChilledWaterLoop_oversizing_factor_set(swigCPtr, value); } get { return mte_csharpPINVOKE.mte_hvac_ChilledWaterLoop_oversizing_factor_get(swigCPtr); } }
  public bool independent_secondary_loop_used { set { mte_csharpPINVOKE.mte_hvac_ChilledWaterLoop_independent_secondary_loop_used_set(swigCPtr, value); } get { return mte_csharpPINVOKE.mte_hvac_ChilledWaterLoop_independent_secondary_loop_used_get(swigCPtr); } }
  public double capacity { set { mte_csharpPINVOKE.mte_hvac_ChilledWaterLoop_capacity_set(swigCPtr, value); } get { return mte_csharpPINVOKE.mte_hvac_ChilledWaterLoop_capacity_get(swigCPtr); } }
  public bool auto_distribute_part_load_ranges { set { mte_csharpPINVOKE.mte_hvac_ChilledWaterLoop_auto_distribute_part_load_ranges_set(swigCPtr, value); } get { return mte_csharpPINVOKE.mte_hvac_ChilledWaterLoop_auto_distribute_part_load_ranges_get(swigCPtr); } }
  /// <summary>
  /// Object-valued properties like this one return null when the native getter returns a zero
  /// pointer. Otherwise they build a new wrapper with the ownership flag false, so each read
  /// produces a distinct wrapper object. The setter passes the value's handle, which is zero when
  /// the value is null.
  /// </summary>
  public ixrarix.std.DoubleVector partload_range { set { mte_csharpPINVOKE.mte_hvac_ChilledWaterLoop_partload_range_set(swigCPtr, ixrarix.std.DoubleVector.getCPtr(value)); } get { IntPtr cPtr = mte_csharpPINVOKE.mte_hvac_ChilledWaterLoop_partload_range_get(swigCPtr); return (cPtr == IntPtr.Zero) ? null : new ixrarix.std.DoubleVector(cPtr, false); } }
  public WaterTemperatures primary_chiller { set { mte_csharpPINVOKE.mte_hvac_ChilledWaterLoop_primary_chiller_set(swigCPtr, WaterTemperatures.getCPtr(value)); } get { IntPtr cPtr = mte_csharpPINVOKE.mte_hvac_ChilledWaterLoop_primary_chiller_get(swigCPtr); return (cPtr == IntPtr.Zero) ? null : new WaterTemperatures(cPtr, false); } }
  public WaterTemperatures secondary_chiller { set { mte_csharpPINVOKE.mte_hvac_ChilledWaterLoop_secondary_chiller_set(swigCPtr, WaterTemperatures.getCPtr(value)); } get { IntPtr cPtr = mte_csharpPINVOKE.mte_hvac_ChilledWaterLoop_secondary_chiller_get(swigCPtr); return (cPtr == IntPtr.Zero) ? null : new WaterTemperatures(cPtr, false); } }
  public ChilledWaterLoopPumpData water_loop_pump_info { set { mte_csharpPINVOKE.mte_hvac_ChilledWaterLoop_water_loop_pump_info_set(swigCPtr, ChilledWaterLoopPumpData.getCPtr(value)); } get { IntPtr cPtr = mte_csharpPINVOKE.mte_hvac_ChilledWaterLoop_water_loop_pump_info_get(swigCPtr); return (cPtr == IntPtr.Zero) ? null : new ChilledWaterLoopPumpData(cPtr, false); } }
  public bool primary_circuit_uses_dedicated_pumps { set { mte_csharpPINVOKE.mte_hvac_ChilledWaterLoop_primary_circuit_uses_dedicated_pumps_set(swigCPtr, value); } get { return mte_csharpPINVOKE.mte_hvac_ChilledWaterLoop_primary_circuit_uses_dedicated_pumps_get(swigCPtr); } }
  /// <summary>
  /// condenser_loop and the other loop, storage, autosizing and array properties below follow the
  /// same null and ownership rules as partload_range.
  /// </summary>
  public CondenserWaterLoop condenser_loop { set { mte_csharpPINVOKE.mte_hvac_ChilledWaterLoop_condenser_loop_set(swigCPtr, CondenserWaterLoop.getCPtr(value)); } get { IntPtr cPtr = mte_csharpPINVOKE.mte_hvac_ChilledWaterLoop_condenser_loop_get(swigCPtr); return (cPtr == IntPtr.Zero) ? null : new CondenserWaterLoop(cPtr, false); } }
  public PreCoolingLoop pre_cooling_loop { set { mte_csharpPINVOKE.mte_hvac_ChilledWaterLoop_pre_cooling_loop_set(swigCPtr, PreCoolingLoop.getCPtr(value)); } get { IntPtr cPtr = mte_csharpPINVOKE.mte_hvac_ChilledWaterLoop_pre_cooling_loop_get(swigCPtr); return (cPtr == IntPtr.Zero) ? null : new PreCoolingLoop(cPtr, false); } }
  public ixrarix.std.ChillerSetsArray chiller_set { set { mte_csharpPINVOKE.mte_hvac_ChilledWaterLoop_chiller_set_set(swigCPtr, ixrarix.std.ChillerSetsArray.getCPtr(value)); } get { IntPtr cPtr = mte_csharpPINVOKE.mte_hvac_ChilledWaterLoop_chiller_set_get(swigCPtr); return (cPtr == IntPtr.Zero) ? null : new ixrarix.std.ChillerSetsArray(cPtr, false); } }
  public ThermalStorageLoop thermal_storage_loop { set { mte_csharpPINVOKE.mte_hvac_ChilledWaterLoop_thermal_storage_loop_set(swigCPtr, ThermalStorageLoop.getCPtr(value)); } get { IntPtr cPtr = mte_csharpPINVOKE.mte_hvac_ChilledWaterLoop_thermal_storage_loop_get(swigCPtr); return (cPtr == IntPtr.Zero) ? null : new ThermalStorageLoop(cPtr, false); } }
  public EquipmentAutosizing equipment_autosizing { set { mte_csharpPINVOKE.mte_hvac_ChilledWaterLoop_equipment_autosizing_set(swigCPtr, EquipmentAutosizing.getCPtr(value)); } get { IntPtr cPtr = mte_csharpPINVOKE.mte_hvac_ChilledWaterLoop_equipment_autosizing_get(swigCPtr); return (cPtr == IntPtr.Zero) ? null : new EquipmentAutosizing(cPtr, false); } }
  public bool scheduled_loads_enabled { set { mte_csharpPINVOKE.mte_hvac_ChilledWaterLoop_scheduled_loads_enabled_set(swigCPtr, value); } get { return mte_csharpPINVOKE.mte_hvac_ChilledWaterLoop_scheduled_loads_enabled_get(swigCPtr); } }
  public ixrarix.std.ScheduledLoadsArray scheduled_loads { set { mte_csharpPINVOKE.mte_hvac_ChilledWaterLoop_scheduled_loads_set(swigCPtr, ixrarix.std.ScheduledLoadsArray.getCPtr(value)); } get { IntPtr cPtr = mte_csharpPINVOKE.mte_hvac_ChilledWaterLoop_scheduled_loads_get(swigCPtr); return (cPtr == IntPtr.Zero) ? null : new ixrarix.std.ScheduledLoadsArray(cPtr, false); } }
  public HeatRecoveryLoop heat_recovery_loop { set { mte_csharpPINVOKE.mte_hvac_ChilledWaterLoop_heat_recovery_loop_set(swigCPtr, HeatRecoveryLoop.getCPtr(value)); } get { IntPtr cPtr = mte_csharpPINVOKE.mte_hvac_ChilledWaterLoop_heat_recovery_loop_get(swigCPtr); return (cPtr == IntPtr.Zero) ? null : new HeatRecoveryLoop(cPtr, false); } }

  /// <summary>
  /// Allocates a fresh native object and marks it as owned, so disposing or finalizing this wrapper
  /// deletes it.
  /// </summary>
  public ChilledWaterLoop() : this(mte_csharpPINVOKE.new_mte_hvac_ChilledWaterLoop(), true) {
  }

}

}
