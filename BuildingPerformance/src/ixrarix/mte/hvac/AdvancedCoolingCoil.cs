/*
 * Wraps a native cooling coil that adds design and operating values to the CoolingCoil base:
 * design flow, entering and leaving dry- and wet-bulb temperatures, supply water temperature,
 * delta_t, reset_temp, a linked_coil_swt_reset switch and a sizing mode. Each property reads or
 * writes the native object through one P/Invoke call on the stored handle, with no validation or
 * caching in managed code, so each get returns what the native object holds at that moment.
 * Lifetime follows the same ownership rules as the chiller wrappers: an owning instance deletes
 * the native coil on Dispose.
 */
using System;
using System.Runtime.InteropServices;

namespace ixrarix.mte.hvac {
  
public class AdvancedCoolingCoil : CoolingCoil {
  private HandleRef swigCPtr;

  /// <summary>
  /// The upcast pointer goes to CoolingCoil, while this level keeps the original for its own native
  /// calls.
  /// </summary>
  internal AdvancedCoolingCoil(IntPtr cPtr, bool cMemoryOwn) : base(mte_csharpPINVOKE.mte_hvac_AdvancedCoolingCoil_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null wrapper maps to a zero handle instead of throwing.
  /// </summary>
  internal static HandleRef getCPtr(AdvancedCoolingCoil obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  internal static HandleRef swigRelease(AdvancedCoolingCoil obj) {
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

  protected override void Dispose(bool disposing) {
    // Locking on the instance serializes concurrent Dispose calls, so the flag check and the
    // native delete cannot run twice for one object.
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          mte_csharpPINVOKE.delete_mte_hvac_AdvancedCoolingCoil(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public double design_flow {
    set {
      // Values pass straight through to the native side; no range check happens here.
      mte_csharpPINVOKE.mte_hvac_AdvancedCoolingCoil_design_flow_set(swigCPtr, value);
    } 
    get {
      double ret = mte_csharpPINVOKE.mte_hvac_AdvancedCoolingCoil_design_flow_get(swigCPtr);
      return ret;
    } 
  }

  public double entering_dry_bulb_temp {
    set {
      mte_csharpPINVOKE.mte_hvac_AdvancedCoolingCoil_entering_dry_bulb_temp_set(swigCPtr, value);
    } 
    get {
      double ret = mte_csharpPINVOKE.mte_hvac_AdvancedCoolingCoil_entering_dry_bulb_temp_get(swigCPtr);
      return ret;
    } 
  }

  public double entering_wet_bulb_temp {
    set {
      mte_csharpPINVOKE.mte_hvac_AdvancedCoolingCoil_entering_wet_bulb_temp_set(swigCPtr, value);
    } 
    get {
      double ret = mte_csharpPINVOKE.mte_hvac_AdvancedCoolingCoil_entering_wet_bulb_temp_get(swigCPtr);
      return ret;
    } 
  }

  public double leaving_dry_bulb_temp {
    set {
      mte_csharpPINVOKE.mte_hvac_AdvancedCoolingCoil_leaving_dry_bulb_temp_set(swigCPtr, value);
    } 
    get {
      double ret = mte_csharpPINVOKE.mte_hvac_AdvancedCoolingCoil_leaving_dry_bulb_temp_get(swigCPtr);
      return ret;
    } 
  }

  public double leaving_wet_bulb_temp {
    set {
      mte_csharpPINVOKE.mte_hvac_AdvancedCoolingCoil_leaving_wet_bulb_temp_set(swigCPtr, value);
    } 
    get {
      double ret = mte_csharpPINVOKE.mte_hvac_AdvancedCoolingCoil_leaving_wet_bulb_temp_get(swigCPtr);
      return ret;
    } 
  }

  public bool linked_coil_swt_reset {
    set {
      // The bool is passed to the native setter as is, and no pending native exception is checked
      // afterwards, unlike the string wrappers in json_rules.
      mte_csharpPINVOKE.mte_hvac_AdvancedCoolingCoil_linked_coil_swt_reset_set(swigCPtr, value);
    } 
    get {
      bool ret = mte_csharpPINVOKE.mte_hvac_AdvancedCoolingCoil_linked_coil_swt_reset_get(swigCPtr);
      return ret;
    } 
  }

  public SizingMode sizing_mode {
    set {
      // The enum travels as its int value. The getter casts the returned int back without checking
      // that it names a defined SizingMode member.
      mte_csharpPINVOKE.mte_hvac_AdvancedCoolingCoil_sizing_mode_set(swigCPtr, (int)value);
    } 
    get {
      SizingMode ret = (SizingMode)mte_csharpPINVOKE.mte_hvac_AdvancedCoolingCoil_sizing_mode_get(swigCPtr);
      return ret;
    } 
  }

  public double supply_water_temp {
    set {
      mte_csharpPINVOKE.mte_hvac_AdvancedCoolingCoil_supply_water_temp_set(swigCPtr, value);
    } 
    get {
      double ret = mte_csharpPINVOKE.mte_hvac_AdvancedCoolingCoil_supply_water_temp_get(swigCPtr);
      return ret;
    } 
  }

  public double delta_t {
    set {
      mte_csharpPINVOKE.mte_hvac_AdvancedCoolingCoil_delta_t_set(swigCPtr, value);
    } 
    get {
      double ret = mte_csharpPINVOKE.mte_hvac_AdvancedCoolingCoil_delta_t_get(swigCPtr);
      return ret;
    } 
  }

  public double reset_temp {
    set {
      mte_csharpPINVOKE.mte_hvac_AdvancedCoolingCoil_reset_temp_set(swigCPtr, value);
    } 
    get {
      double ret = mte_csharpPINVOKE.mte_hvac_AdvancedCoolingCoil_reset_temp_get(swigCPtr);
      return ret;
    } 
  }

  public AdvancedCoolingCoil() : this(mte_csharpPINVOKE.new_mte_hvac_AdvancedCoolingCoil(), true) {
  }

}

}
