/*
 * Keeps a native HWLTemperatureData object behind a handle and exposes its setpoint mode, a
 * setpoint profile id and a set of temperature and threshold doubles as properties. Each property
 * reads or writes the native field on every access. Objects made with the public constructor own
 * their native memory, while those handed out by HWLSupplyLoop's getter do not. Explicit Dispose,
 * the finalizer and swigRelease all lead into Dispose(bool), which deletes only owned memory.
 */
namespace ixrarix.mte.hvac {
using System;
using System.Runtime.InteropServices;

public class HWLTemperatureData : IDisposable {
  private HandleRef swigCPtr;
  /// <summary>
  /// True while this wrapper is responsible for deleting the native object; cleared once it is
  /// deleted or its ownership is released.
  /// </summary>
  protected bool swigCMemOwn;

  internal HWLTemperatureData(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(HWLTemperatureData obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Transfers ownership: an owned wrapper with handle H has its flag cleared, so the Dispose call
  /// zeroes the handle without deleting, and H goes back to the caller; an unowned wrapper throws,
  /// and null gives a zero handle.
  /// </summary>
  internal static HandleRef swigRelease(HWLTemperatureData obj) {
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
  /// Runs on the finalizer thread when Dispose was never called, so owned native memory is still
  /// freed.
  /// </summary>
  ~HWLTemperatureData() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    // The native side is already released, so the finalizer has nothing left to do and is skipped.
    GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    // The lock stops an explicit Dispose and a finalizer from both deleting; after the handle is
    // zeroed, later calls do nothing and property calls pass a zero handle.
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          mte_csharpPINVOKE.delete_mte_hvac_HWLTemperatureData(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public HWLTemperatureSetpoint hwl_temperature_setpoint { set {
      mte_csharpPINVOKE.mte_hvac_HWLTemperatureData_hwl_temperature_setpoint_set(swigCPtr, (int)value);
    } get {
      // The native int is cast to the enum without a range check, so unnamed values pass through.
      HWLTemperatureSetpoint ret = (HWLTemperatureSetpoint)mte_csharpPINVOKE.mte_hvac_HWLTemperatureData_hwl_temperature_setpoint_get(swigCPtr);
      return ret;
    } }

  public string supply_temperature_setpoint_profile_id { set {
      mte_csharpPINVOKE.mte_hvac_HWLTemperatureData_supply_temperature_setpoint_profile_id_set(swigCPtr, value);
      // The native setter may record an error instead of throwing across the boundary; it is
      // checked right after the call and rethrown as a managed exception.
      if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    } get {
      string ret = mte_csharpPINVOKE.mte_hvac_HWLTemperatureData_supply_temperature_setpoint_profile_id_get(swigCPtr);
      // A pending native error is thrown before the string is returned.
      if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } }

  public double design_supply_temperature { set {
      mte_csharpPINVOKE.mte_hvac_HWLTemperatureData_design_supply_temperature_set(swigCPtr, value);
    } get {
      return mte_csharpPINVOKE.mte_hvac_HWLTemperatureData_design_supply_temperature_get(swigCPtr);
    } }

  public double supply_temperature_setpoint_const { set {
      mte_csharpPINVOKE.mte_hvac_HWLTemperatureData_supply_temperature_setpoint_const_set(swigCPtr, value);
    } get {
      return mte_csharpPINVOKE.mte_hvac_HWLTemperatureData_supply_temperature_setpoint_const_get(swigCPtr);
    } }

  public double hw_demand_side_load_fraction_high_threshold_fraction { set {
      mte_csharpPINVOKE.mte_hvac_HWLTemperatureData_hw_demand_side_load_fraction_high_threshold_fraction_set(swigCPtr, value);
    } get {
      return mte_csharpPINVOKE.mte_hvac_HWLTemperatureData_hw_demand_side_load_fraction_high_threshold_fraction_get(swigCPtr);
    } }

  public double hw_demand_side_load_fraction_high_threshold_temperature { set {
      mte_csharpPINVOKE.mte_hvac_HWLTemperatureData_hw_demand_side_load_fraction_high_threshold_temperature_set(swigCPtr, value);
    } get {
      return mte_csharpPINVOKE.mte_hvac_HWLTemperatureData_hw_demand_side_load_fraction_high_threshold_temperature_get(swigCPtr);
    } }

  public double hw_demand_side_load_fraction_low_threshold_fraction { set {
      mte_csharpPINVOKE.mte_hvac_HWLTemperatureData_hw_demand_side_load_fraction_low_threshold_fraction_set(swigCPtr, value);
    } get {
      return mte_csharpPINVOKE.mte_hvac_HWLTemperatureData_hw_demand_side_load_fraction_low_threshold_fraction_get(swigCPtr);
    } }

  public double hw_demand_side_load_fraction_low_threshold_temperature { set {
      mte_csharpPINVOKE.mte_hvac_HWLTemperatureData_hw_demand_side_load_fraction_low_threshold_temperature_set(swigCPtr, value);
    } get {
      return mte_csharpPINVOKE.mte_hvac_HWLTemperatureData_hw_demand_side_load_fraction_low_threshold_temperature_get(swigCPtr);
    } }

  public double supply_temperature_at_or_below_low_threshold { set {
      mte_csharpPINVOKE.mte_hvac_HWLTemperatureData_supply_temperature_at_or_below_low_threshold_set(swigCPtr, value);
    } get {
      return mte_csharpPINVOKE.mte_hvac_HWLTemperatureData_supply_temperature_at_or_below_low_threshold_get(swigCPtr);
    } }

  public double design_hw_temperature_difference { set {
      mte_csharpPINVOKE.mte_hvac_HWLTemperatureData_design_hw_temperature_difference_set(swigCPtr, value);
    } get {
      return mte_csharpPINVOKE.mte_hvac_HWLTemperatureData_design_hw_temperature_difference_get(swigCPtr);
    } }

  /// <summary>
  /// Allocates a new native object and owns it, so Dispose or the finalizer deletes it.
  /// </summary>
  public HWLTemperatureData() : this(mte_csharpPINVOKE.new_mte_hvac_HWLTemperatureData(), true) {
  }

}

}
