/*
 * Wraps a native HeatSourceHeatRecoveryData record with three flags for the heat pump and heat
 * recovery options and an enum for the hrhtl setpoint thermal mode. Each property calls a native
 * getter or setter on every access, so values are never cached here. Ownership is tracked in
 * swigCMemOwn, and Dispose(bool) frees the native record only while it is owned, whether it is
 * reached from Dispose, the finalizer or swigRelease.
 */
namespace ixrarix.mte.hvac {
using System;
using System.Runtime.InteropServices;

public class HeatSourceHeatRecoveryData : IDisposable {
  private HandleRef swigCPtr;
  /// <summary>
  /// True only while this wrapper is to delete the native record.
  /// </summary>
  protected bool swigCMemOwn;

  internal HeatSourceHeatRecoveryData(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(HeatSourceHeatRecoveryData obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Releases ownership: with an owned wrapper holding H, the flag is cleared, Dispose zeroes the
  /// handle without deleting, and H is returned; unowned wrappers throw, and null yields a zero
  /// handle.
  /// </summary>
  internal static HandleRef swigRelease(HeatSourceHeatRecoveryData obj) {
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
  /// Runs when the object is collected without Dispose and frees owned native memory.
  /// </summary>
  ~HeatSourceHeatRecoveryData() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  /// <summary>
  /// After the first pass the handle is zero, so later calls, including the finalizer's, do
  /// nothing.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          mte_csharpPINVOKE.delete_mte_hvac_HeatSourceHeatRecoveryData(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public bool use_water_source_heat_pump { set {
      mte_csharpPINVOKE.mte_hvac_HeatSourceHeatRecoveryData_use_water_source_heat_pump_set(swigCPtr, value);
    } get {
      return mte_csharpPINVOKE.mte_hvac_HeatSourceHeatRecoveryData_use_water_source_heat_pump_get(swigCPtr);
    } }

  public bool use_heat_recovery { set {
      mte_csharpPINVOKE.mte_hvac_HeatSourceHeatRecoveryData_use_heat_recovery_set(swigCPtr, value);
    } get {
      return mte_csharpPINVOKE.mte_hvac_HeatSourceHeatRecoveryData_use_heat_recovery_get(swigCPtr);
    } }

  public bool use_water_to_water_heat_pump { set {
      mte_csharpPINVOKE.mte_hvac_HeatSourceHeatRecoveryData_use_water_to_water_heat_pump_set(swigCPtr, value);
    } get {
      return mte_csharpPINVOKE.mte_hvac_HeatSourceHeatRecoveryData_use_water_to_water_heat_pump_get(swigCPtr);
    } }

  public HeatRecoverySourceSetpointThermalMode hrhtl_setpoint_thermal_mode { set {
      mte_csharpPINVOKE.mte_hvac_HeatSourceHeatRecoveryData_hrhtl_setpoint_thermal_mode_set(swigCPtr, (int)value);
    } get {
      // The native int is cast to the enum unchecked, so values without a named member come back
      // as is.
      HeatRecoverySourceSetpointThermalMode ret = (HeatRecoverySourceSetpointThermalMode)mte_csharpPINVOKE.mte_hvac_HeatSourceHeatRecoveryData_hrhtl_setpoint_thermal_mode_get(swigCPtr);
      return ret;
    } }

  /// <summary>
  /// Creates a native record and owns it, so Dispose or the finalizer deletes it.
  /// </summary>
  public HeatSourceHeatRecoveryData() : this(mte_csharpPINVOKE.new_mte_hvac_HeatSourceHeatRecoveryData(), true) {
  }

}

}
