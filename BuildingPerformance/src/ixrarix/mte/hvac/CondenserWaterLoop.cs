/*
 * Wraps a native CondenserWaterLoop, a Component whose settings cover heat rejection,
 * entering-water setpoint, flow control, economizer use and dedicated pumps, all stored natively
 * and reached through mte_csharpPINVOKE. Plain values and values cast to int cross the boundary by
 * copy. Object-valued properties (cooling_tower, dry_fluid_cooler, dedicated_ewc_pumps) pass and
 * return handles to native objects. The constructor hands the Component base an upcast pointer and
 * keeps its own pointer for this class.
 */
using System;
using System.Runtime.InteropServices;

namespace ixrarix.mte.hvac;

public class CondenserWaterLoop : Component {
  private HandleRef swigCPtr;

  internal CondenserWaterLoop(IntPtr cPtr, bool cMemoryOwn) : base(mte_csharpPINVOKE.mte_hvac_CondenserWaterLoop_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(CondenserWaterLoop obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  internal static HandleRef swigRelease(CondenserWaterLoop obj) {
    if (obj != null) {
      if (!obj.swigCMemOwn)
        throw new ApplicationException("Cannot release ownership as memory is not owned");
      HandleRef ptr = obj.swigCPtr;
      obj.swigCMemOwn = false;
      obj.Dispose();
      return ptr;
    } else {
      return new HandleRef(null, IntPtr.Zero);
    }
  }

  /// <summary>
  /// swigCMemOwn is the inherited flag, so clearing it here before base.Dispose means the base sees
  /// the memory as no longer owned. The lock keeps two concurrent disposals from both reaching the
  /// delete.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          mte_csharpPINVOKE.delete_mte_hvac_CondenserWaterLoop(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public bool dedicated_ewc_chillers_used { 
    set {
      mte_csharpPINVOKE.mte_hvac_CondenserWaterLoop_dedicated_ewc_chillers_used_set(swigCPtr, value);
    } 
    get {
      return mte_csharpPINVOKE.mte_hvac_CondenserWaterLoop_dedicated_ewc_chillers_used_get(swigCPtr);
    } 
  }

  /// <summary>
  /// Stored natively as an int: the set casts the value to int, and the get casts the returned int
  /// back, with no check in between.
  /// </summary>
  public HeatRejectionDevice heat_rejection_device_type { 
    set {
      mte_csharpPINVOKE.mte_hvac_CondenserWaterLoop_heat_rejection_device_type_set(swigCPtr, (int)value);
    } 
    get {
      return (HeatRejectionDevice)mte_csharpPINVOKE.mte_hvac_CondenserWaterLoop_heat_rejection_device_type_get(swigCPtr);
    } 
  }

  /// <summary>
  /// Setting passes the handle of the given wrapper, or a zero handle for null; what the native
  /// side keeps is decided there.
  /// </summary>
  public CoolingTower cooling_tower { 
    set {
      mte_csharpPINVOKE.mte_hvac_CondenserWaterLoop_cooling_tower_set(swigCPtr, CoolingTower.getCPtr(value));
    } 
    get {
      // Each read builds a new non-owning wrapper, so two reads give different .NET objects, and
      // disposing either one never deletes the native tower. A zero pointer comes back as null.
      IntPtr cPtr = mte_csharpPINVOKE.mte_hvac_CondenserWaterLoop_cooling_tower_get(swigCPtr);
      return (cPtr == IntPtr.Zero) ? null : new CoolingTower(cPtr, false);
    } 
  }

  public DryFluidCooler dry_fluid_cooler { 
    set {
      mte_csharpPINVOKE.mte_hvac_CondenserWaterLoop_dry_fluid_cooler_set(swigCPtr, DryFluidCooler.getCPtr(value));
    } 
    get {
      IntPtr cPtr = mte_csharpPINVOKE.mte_hvac_CondenserWaterLoop_dry_fluid_cooler_get(swigCPtr);
      return (cPtr == IntPtr.Zero) ? null : new DryFluidCooler(cPtr, false);
    } 
  }

  /// <summary>
  /// Uses the same handle passing as cooling_tower, here for the pump array type from ixrarix.std.
  /// </summary>
  public ixrarix.std.PumpComponentsArray dedicated_ewc_pumps { 
    set {
      mte_csharpPINVOKE.mte_hvac_CondenserWaterLoop_dedicated_ewc_pumps_set(swigCPtr, ixrarix.std.PumpComponentsArray.getCPtr(value));
    } 
    get {
      IntPtr cPtr = mte_csharpPINVOKE.mte_hvac_CondenserWaterLoop_dedicated_ewc_pumps_get(swigCPtr);
      return (cPtr == IntPtr.Zero) ? null : new ixrarix.std.PumpComponentsArray(cPtr, false);
    } 
  }

  public bool waterside_economizer_used { 
    set {
      mte_csharpPINVOKE.mte_hvac_CondenserWaterLoop_waterside_economizer_used_set(swigCPtr, value);
    } 
    get {
      return mte_csharpPINVOKE.mte_hvac_CondenserWaterLoop_waterside_economizer_used_get(swigCPtr);
    } 
  }

  public double design_temperature_diff { 
    set {
      mte_csharpPINVOKE.mte_hvac_CondenserWaterLoop_design_temperature_diff_set(swigCPtr, value);
    } 
    get {
      return mte_csharpPINVOKE.mte_hvac_CondenserWaterLoop_design_temperature_diff_get(swigCPtr);
    } 
  }

  public EnteringWaterTempSetpoint entering_water_setpoint { 
    set {
      mte_csharpPINVOKE.mte_hvac_CondenserWaterLoop_entering_water_setpoint_set(swigCPtr, (int)value);
    } 
    get {
      return (EnteringWaterTempSetpoint)mte_csharpPINVOKE.mte_hvac_CondenserWaterLoop_entering_water_setpoint_get(swigCPtr);
    } 
  }

  public double water_constant_value { 
    set {
      mte_csharpPINVOKE.mte_hvac_CondenserWaterLoop_water_constant_value_set(swigCPtr, value);
    } 
    get {
      return mte_csharpPINVOKE.mte_hvac_CondenserWaterLoop_water_constant_value_get(swigCPtr);
    } 
  }

  public LoopFlowType loop_flow_control { 
    set {
      mte_csharpPINVOKE.mte_hvac_CondenserWaterLoop_loop_flow_control_set(swigCPtr, (int)value);
    } 
    get {
      return (LoopFlowType)mte_csharpPINVOKE.mte_hvac_CondenserWaterLoop_loop_flow_control_get(swigCPtr);
    } 
  }

  /// <summary>
  /// loop_flow_rate and design_flow_rate_used are separate native fields, and nothing in this
  /// wrapper links them.
  /// </summary>
  public double loop_flow_rate { 
    set {
      mte_csharpPINVOKE.mte_hvac_CondenserWaterLoop_loop_flow_rate_set(swigCPtr, value);
    } 
    get {
      return mte_csharpPINVOKE.mte_hvac_CondenserWaterLoop_loop_flow_rate_get(swigCPtr);
    } 
  }

  public bool design_flow_rate_used { 
    set {
      mte_csharpPINVOKE.mte_hvac_CondenserWaterLoop_design_flow_rate_used_set(swigCPtr, value);
    } 
    get {
      return mte_csharpPINVOKE.mte_hvac_CondenserWaterLoop_design_flow_rate_used_get(swigCPtr);
    } 
  }

  public CondenserWaterLoop() : this(mte_csharpPINVOKE.new_mte_hvac_CondenserWaterLoop(), true) {
  }

}
