/*
 * Wraps a native record of one flag and six doubles that EnhancedBoiler exposes as its rated and
 * design conditions. Each property forwards straight to mte_csharpPINVOKE with no validation or
 * caching. As a root type it keeps its own ownership flag and finalizer. Instances made with the
 * public constructor own their memory, while those returned by EnhancedBoiler's getters do not.
 */
namespace ixrarix.mte.hvac {

using System;
using System.Runtime.InteropServices;

public class EnhancedBoilerConditionData : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  /// <summary>
  /// Stores ownership before the handle. Passing false, as EnhancedBoiler's getters do, makes
  /// Dispose only zero the handle.
  /// </summary>
  internal EnhancedBoilerConditionData(global::System.IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(EnhancedBoilerConditionData obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// For an owned instance, this clears the flag, lets Dispose zero swigCPtr without deleting, and
  /// returns the saved handle. A non-owned instance throws ApplicationException, and null returns a
  /// zero handle.
  /// </summary>
  internal static HandleRef swigRelease(EnhancedBoilerConditionData obj) {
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

  ~EnhancedBoilerConditionData() {
    Dispose(false);
  }

  /// <summary>
  /// SuppressFinalize after Dispose(true) keeps the finalizer from running later for a handle that
  /// has already been released.
  /// </summary>
  public void Dispose() {
    Dispose(true);
    global::System.GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          mte_csharpPINVOKE.delete_mte_hvac_EnhancedBoilerConditionData(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public bool water_temp_edited { set {
      mte_csharpPINVOKE.mte_hvac_EnhancedBoilerConditionData_water_temp_edited_set(swigCPtr, value);
    } 
    get {
      bool ret = mte_csharpPINVOKE.mte_hvac_EnhancedBoilerConditionData_water_temp_edited_get(swigCPtr);
      return ret;
    } 
  }

  public double hot_water_temp { set {
      mte_csharpPINVOKE.mte_hvac_EnhancedBoilerConditionData_hot_water_temp_set(swigCPtr, value);
    } 
    get {
      double ret = mte_csharpPINVOKE.mte_hvac_EnhancedBoilerConditionData_hot_water_temp_get(swigCPtr);
      return ret;
    } 
  }

  public double vb { set {
      mte_csharpPINVOKE.mte_hvac_EnhancedBoilerConditionData_vb_set(swigCPtr, value);
    } 
    get {
      double ret = mte_csharpPINVOKE.mte_hvac_EnhancedBoilerConditionData_vb_get(swigCPtr);
      return ret;
    } 
  }

  /// <summary>
  /// Stored independently of vb and heating_capacity; the wrapper computes nothing, so keeping the
  /// ratio consistent is left to the caller or the native side.
  /// </summary>
  public double vb_div_q { set {
      mte_csharpPINVOKE.mte_hvac_EnhancedBoilerConditionData_vb_div_q_set(swigCPtr, value);
    } 
    get {
      double ret = mte_csharpPINVOKE.mte_hvac_EnhancedBoilerConditionData_vb_div_q_get(swigCPtr);
      return ret;
    } 
  }

  public double delta_tb { set {
      mte_csharpPINVOKE.mte_hvac_EnhancedBoilerConditionData_delta_tb_set(swigCPtr, value);
    } 
    get {
      double ret = mte_csharpPINVOKE.mte_hvac_EnhancedBoilerConditionData_delta_tb_get(swigCPtr);
      return ret;
    } 
  }

  public double heating_capacity { set {
      mte_csharpPINVOKE.mte_hvac_EnhancedBoilerConditionData_heating_capacity_set(swigCPtr, value);
    } 
    get {
      double ret = mte_csharpPINVOKE.mte_hvac_EnhancedBoilerConditionData_heating_capacity_get(swigCPtr);
      return ret;
    } 
  }

  public double boiler_efficiency { set {
      mte_csharpPINVOKE.mte_hvac_EnhancedBoilerConditionData_boiler_efficiency_set(swigCPtr, value);
    } 
    get {
      double ret = mte_csharpPINVOKE.mte_hvac_EnhancedBoilerConditionData_boiler_efficiency_get(swigCPtr);
      return ret;
    } 
  }

  public EnhancedBoilerConditionData() : this(mte_csharpPINVOKE.new_mte_hvac_EnhancedBoilerConditionData(), true) {
  }

}

}
