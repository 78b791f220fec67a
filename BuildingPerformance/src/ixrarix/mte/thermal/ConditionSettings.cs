/*
 * Wraps a native condition-settings record with a setpoint type, two setpoint doubles, a radiant
 * fraction and a profile id. Every read and write goes straight to the native object through
 * mte_csharpPINVOKE, so two wrappers over one pointer see the same values. Enum values cross as
 * ints, and the profile_id accessors rethrow exceptions left pending by the native call. The
 * public constructor creates and owns a new native object.
 */
namespace ixrarix.mte.thermal {

using System;
using System.Runtime.InteropServices;

public class ConditionSettings : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal ConditionSettings(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(ConditionSettings obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ConditionSettings() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          mte_csharpPINVOKE.delete_mte_thermal_ConditionSettings(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public SetpointType setpoint_type {
    set {
      // The setpoint type is cast to int with no validation, so a number that matches no
      // SetpointType member is still stored and read back unchanged.
      mte_csharpPINVOKE.mte_thermal_ConditionSettings_setpoint_type_set(swigCPtr, (int)value);
    } 
    get {
      SetpointType ret = (SetpointType)mte_csharpPINVOKE.mte_thermal_ConditionSettings_setpoint_type_get(swigCPtr);
      return ret;
    } 
  }

  public double setpoint {
    set {
      // setpoint, setpoint_value1 and radiant_fraction are passed through as given; no range is
      // enforced on the managed side.
      mte_csharpPINVOKE.mte_thermal_ConditionSettings_setpoint_set(swigCPtr, value);
    } 
    get {
      double ret = mte_csharpPINVOKE.mte_thermal_ConditionSettings_setpoint_get(swigCPtr);
      return ret;
    } 
  }

  public double setpoint_value1 {
    set {
      mte_csharpPINVOKE.mte_thermal_ConditionSettings_setpoint_value1_set(swigCPtr, value);
    } 
    get {
      double ret = mte_csharpPINVOKE.mte_thermal_ConditionSettings_setpoint_value1_get(swigCPtr);
      return ret;
    } 
  }

  public double radiant_fraction {
    set {
      mte_csharpPINVOKE.mte_thermal_ConditionSettings_radiant_fraction_set(swigCPtr, value);
    } 
    get {
      double ret = mte_csharpPINVOKE.mte_thermal_ConditionSettings_radiant_fraction_get(swigCPtr);
      return ret;
    } 
  }

  public string profile_id {
    set {
      mte_csharpPINVOKE.mte_thermal_ConditionSettings_profile_id_set(swigCPtr, value);
      // A pending exception from the native setter is rethrown right after the call, so a rejected
      // profile id surfaces as a managed exception.
      if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      string ret = mte_csharpPINVOKE.mte_thermal_ConditionSettings_profile_id_get(swigCPtr);
      // The getter checks for a pending exception before returning, so a failed read throws rather
      // than yielding a string.
      if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// Passing true makes this wrapper the owner, so Dispose deletes the native object it creates.
  /// </summary>
  public ConditionSettings() : this(mte_csharpPINVOKE.new_mte_thermal_ConditionSettings(), true) {
  }

}

}
