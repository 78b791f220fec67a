/*
 * Wraps a native DhwBranch component. It exposes the array of zones the branch serves, a setpoint
 * type with its setpoint value, and a delivery efficiency, each forwarded to native getters and
 * setters on swigCPtr. The constructor hands an upcast pointer to Component and keeps the
 * original. Dispose(bool) deletes the native branch only while owned, zeroes the handle, then
 * calls the base inside the same lock.
 */
namespace ixrarix.mte.hvac {

using System;
using System.Runtime.InteropServices;

public class DhwBranch : Component {
  private HandleRef swigCPtr;

  internal DhwBranch(IntPtr cPtr, bool cMemoryOwn) : base(mte_csharpPINVOKE.mte_hvac_DhwBranch_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(DhwBranch obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  internal static HandleRef swigRelease(DhwBranch obj) {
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

  protected override void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          mte_csharpPINVOKE.delete_mte_hvac_DhwBranch(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  /// <summary>
  /// Reads return a DhwZonesArray wrapper that does not own its memory, or null for a zero pointer.
  /// Writes pass getCPtr of the array, with null sent as a zero pointer.
  /// </summary>
  public ixrarix.std.DhwZonesArray zones_served_by_branch {
    set {
      mte_csharpPINVOKE.mte_hvac_DhwBranch_zones_served_by_branch_set(swigCPtr, ixrarix.std.DhwZonesArray.getCPtr(value));
    } 
    get {
      IntPtr cPtr = mte_csharpPINVOKE.mte_hvac_DhwBranch_zones_served_by_branch_get(swigCPtr);
      return (cPtr == IntPtr.Zero) ? null : new ixrarix.std.DhwZonesArray(cPtr, false);
    } 
  }

  /// <summary>
  /// Crosses as int and is cast back to TemperatureSetpointType without validation.
  /// </summary>
  public TemperatureSetpointType supply_temperature_setpoint_type {
    set {
      mte_csharpPINVOKE.mte_hvac_DhwBranch_supply_temperature_setpoint_type_set(swigCPtr, (int)value);
    } 
    get {
      return (TemperatureSetpointType)mte_csharpPINVOKE.mte_hvac_DhwBranch_supply_temperature_setpoint_type_get(swigCPtr);
    } 
  }

  public double supply_temperature_setpoint {
    set {
      mte_csharpPINVOKE.mte_hvac_DhwBranch_supply_temperature_setpoint_set(swigCPtr, value);
    } 
    get {
      return mte_csharpPINVOKE.mte_hvac_DhwBranch_supply_temperature_setpoint_get(swigCPtr);
    } 
  }

  public double delivery_efficiency {
    set {
      mte_csharpPINVOKE.mte_hvac_DhwBranch_delivery_efficiency_set(swigCPtr, value);
    } 
    get {
      return mte_csharpPINVOKE.mte_hvac_DhwBranch_delivery_efficiency_get(swigCPtr);
    } 
  }

  /// <summary>
  /// Creates and owns a new native branch.
  /// </summary>
  public DhwBranch() : this(mte_csharpPINVOKE.new_mte_hvac_DhwBranch(), true) {
  }

}

}
