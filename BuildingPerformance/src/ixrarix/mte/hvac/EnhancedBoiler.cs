/*
 * Extends Boiler's wrapper with six doubles, three flags, two SystemCurve references and two
 * EnhancedBoilerConditionData records for rated and design conditions. Every property forwards to
 * mte_csharpPINVOKE using the handle kept here, not the upcast one handed to Boiler. Getters for
 * nested objects return fresh wrappers that do not own their native memory, so disposing them
 * deletes nothing. The public constructor creates an owning instance.
 */
namespace ixrarix.mte.hvac {

using System;
using System.Runtime.InteropServices;

public class EnhancedBoiler : Boiler {
  /// <summary>
  /// This pointer is used for this class's own native calls, while Boiler keeps the handle from the
  /// upcast call; this one is zeroed here on Dispose.
  /// </summary>
  private HandleRef swigCPtr;

  internal EnhancedBoiler(global::System.IntPtr cPtr, bool cMemoryOwn) : base(mte_csharpPINVOKE.mte_hvac_EnhancedBoiler_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(EnhancedBoiler obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Throws instead of returning when the object does not own its native memory, as with a wrapper
  /// built with cMemoryOwn false. Otherwise it returns the handle as it stood before Dispose zeroed
  /// the field.
  /// </summary>
  internal static HandleRef swigRelease(EnhancedBoiler obj) {
    if (obj != null) {
      if (!obj.swigCMemOwn)
        throw new global::System.ApplicationException("Cannot release ownership as memory is not owned");
      HandleRef ptr = obj.swigCPtr;
      obj.swigCMemOwn = false;
      obj.Dispose();
      return ptr;
    }
    return new HandleRef(null, IntPtr.Zero);
  }

  /// <summary>
  /// base.Dispose runs inside the same lock, so this instance's disposal chain is not interleaved
  /// with another Dispose on it; a second call finds a zero handle, skips deletion and still calls
  /// the base.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          mte_csharpPINVOKE.delete_mte_hvac_EnhancedBoiler(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public double min_hot_water_flow_frac { set {
      mte_csharpPINVOKE.mte_hvac_EnhancedBoiler_min_hot_water_flow_frac_set(swigCPtr, value);
    } 
    get {
      double ret = mte_csharpPINVOKE.mte_hvac_EnhancedBoiler_min_hot_water_flow_frac_get(swigCPtr);
      return ret;
    } 
  }

  public double parasitic_power { set {
      mte_csharpPINVOKE.mte_hvac_EnhancedBoiler_parasitic_power_set(swigCPtr, value);
    } 
    get {
      double ret = mte_csharpPINVOKE.mte_hvac_EnhancedBoiler_parasitic_power_get(swigCPtr);
      return ret;
    } 
  }

  public double parasitic_ratio { set {
      mte_csharpPINVOKE.mte_hvac_EnhancedBoiler_parasitic_ratio_set(swigCPtr, value);
    } 
    get {
      double ret = mte_csharpPINVOKE.mte_hvac_EnhancedBoiler_parasitic_ratio_get(swigCPtr);
      return ret;
    } 
  }

  public double hot_water_pump_power { set {
      mte_csharpPINVOKE.mte_hvac_EnhancedBoiler_hot_water_pump_power_set(swigCPtr, value);
    } 
    get {
      double ret = mte_csharpPINVOKE.mte_hvac_EnhancedBoiler_hot_water_pump_power_get(swigCPtr);
      return ret;
    } 
  }

  public double hot_water_pump_factor { set {
      mte_csharpPINVOKE.mte_hvac_EnhancedBoiler_hot_water_pump_factor_set(swigCPtr, value);
    } 
    get {
      double ret = mte_csharpPINVOKE.mte_hvac_EnhancedBoiler_hot_water_pump_factor_get(swigCPtr);
      return ret;
    } 
  }

  public bool use_rated_ad_design { set {
      mte_csharpPINVOKE.mte_hvac_EnhancedBoiler_use_rated_ad_design_set(swigCPtr, value);
    } 
    get {
      bool ret = mte_csharpPINVOKE.mte_hvac_EnhancedBoiler_use_rated_ad_design_get(swigCPtr);
      return ret;
    } 
  }

  /// <summary>
  /// The three booleans are plain stored values; the wrapper enforces no relation between them or
  /// with percentage_combined_capacity.
  /// </summary>
  public bool two_identical_boilers { set {
      mte_csharpPINVOKE.mte_hvac_EnhancedBoiler_two_identical_boilers_set(swigCPtr, value);
    } 
    get {
      bool ret = mte_csharpPINVOKE.mte_hvac_EnhancedBoiler_two_identical_boilers_get(swigCPtr);
      return ret;
    } 
  }

  public bool boiler_shareload_equal { set {
      mte_csharpPINVOKE.mte_hvac_EnhancedBoiler_boiler_shareload_equal_set(swigCPtr, value);
    } 
    get {
      bool ret = mte_csharpPINVOKE.mte_hvac_EnhancedBoiler_boiler_shareload_equal_get(swigCPtr);
      return ret;
    } 
  }

  /// <summary>
  /// Passed through unchanged with no range check, so any double, including a negative value or
  /// NaN, reaches the native setter.
  /// </summary>
  public double percentage_combined_capacity { set {
      mte_csharpPINVOKE.mte_hvac_EnhancedBoiler_percentage_combined_capacity_set(swigCPtr, value);
    } 
    get {
      double ret = mte_csharpPINVOKE.mte_hvac_EnhancedBoiler_percentage_combined_capacity_get(swigCPtr);
      return ret;
    } 
  }

  /// <summary>
  /// Setting null sends a zero handle through SystemCurve.getCPtr. Reading builds a new non-owning
  /// SystemCurve on each call, so two reads yield two distinct wrapper objects.
  /// </summary>
  public SystemCurve curve_boilfept { set {
      mte_csharpPINVOKE.mte_hvac_EnhancedBoiler_curve_boilfept_set(swigCPtr, SystemCurve.getCPtr(value));
    } 
    get {
      global::System.IntPtr cPtr = mte_csharpPINVOKE.mte_hvac_EnhancedBoiler_curve_boilfept_get(swigCPtr);
      SystemCurve ret = (cPtr == global::System.IntPtr.Zero) ? null : new SystemCurve(cPtr, false);
      return ret;
    } 
  }

  public SystemCurve curve_boilpwrv { set {
      mte_csharpPINVOKE.mte_hvac_EnhancedBoiler_curve_boilpwrv_set(swigCPtr, SystemCurve.getCPtr(value));
    } 
    get {
      global::System.IntPtr cPtr = mte_csharpPINVOKE.mte_hvac_EnhancedBoiler_curve_boilpwrv_get(swigCPtr);
      SystemCurve ret = (cPtr == global::System.IntPtr.Zero) ? null : new SystemCurve(cPtr, false);
      return ret;
    } 
  }

  public EnhancedBoilerConditionData rated_condition { set {
      mte_csharpPINVOKE.mte_hvac_EnhancedBoiler_rated_condition_set(swigCPtr, EnhancedBoilerConditionData.getCPtr(value));
    } 
    get {
      global::System.IntPtr cPtr = mte_csharpPINVOKE.mte_hvac_EnhancedBoiler_rated_condition_get(swigCPtr);
      // A zero pointer maps to null; otherwise the wrapper has ownership false, so disposing the
      // returned data leaves the native record intact.
      EnhancedBoilerConditionData ret = (cPtr == global::System.IntPtr.Zero) ? null : new EnhancedBoilerConditionData(cPtr, false);
      return ret;
    } 
  }

  public EnhancedBoilerConditionData design_condition { set {
      mte_csharpPINVOKE.mte_hvac_EnhancedBoiler_design_condition_set(swigCPtr, EnhancedBoilerConditionData.getCPtr(value));
    } 
    get {
      global::System.IntPtr cPtr = mte_csharpPINVOKE.mte_hvac_EnhancedBoiler_design_condition_get(swigCPtr);
      EnhancedBoilerConditionData ret = (cPtr == global::System.IntPtr.Zero) ? null : new EnhancedBoilerConditionData(cPtr, false);
      return ret;
    } 
  }

  /// <summary>
  /// Allocates a fresh native object and owns it, so disposing this instance deletes it.
  /// </summary>
  public EnhancedBoiler() : this(mte_csharpPINVOKE.new_mte_hvac_EnhancedBoiler(), true) {
  }

}

}
