/*
 * Gives managed code an IDisposable view of a native internal shading record. Each property
 * forwards straight to a mte_csharpPINVOKE getter or setter, so the native record is the only copy
 * of the data. Ownership follows one flag: the public constructor allocates and owns the record,
 * and the internal constructor may borrow one. Dispose and the finalizer delete the record only
 * when it is owned, and swigRelease passes ownership to native code by clearing the flag before
 * disposing.
 */
using System;
using System.Runtime.InteropServices;

namespace ixrarix.mte.cdb {

public class InternalShading : IDisposable {
  /// <summary>
  /// Native record handle, held as a HandleRef so the wrapper stays alive during calls; it is zero
  /// after disposal.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// Whether Dispose must delete the native record.
  /// </summary>
  protected bool swigCMemOwn;

  internal InternalShading(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(InternalShading obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Returns the live handle after dropping ownership, so freeing the record becomes the receiving
  /// native code's job. A wrapper that never owned its memory throws here.
  /// </summary>
  internal static HandleRef swigRelease(InternalShading obj) {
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
  /// Backstop for owners that were never disposed; it deletes the record through the same path as
  /// Dispose.
  /// </summary>
  ~InternalShading() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    // Once the handle is zeroed, later calls skip everything, so disposing twice does nothing
    // further.
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        // Only an owned record is deleted, and the flag is cleared before the delete so the delete
        // cannot run twice.
        if (swigCMemOwn) {
          swigCMemOwn = false;
          mte_csharpPINVOKE.delete_mte_cdb_InternalShading(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// Round trip through int, so undefined native codes still cast into the enum without error.
  /// </summary>
  public InternalShadingDeviceType device_code {
    set {
      mte_csharpPINVOKE.mte_cdb_InternalShading_device_code_set(swigCPtr, (int)value);
    } 
    get {
      InternalShadingDeviceType ret = (InternalShadingDeviceType)mte_csharpPINVOKE.mte_cdb_InternalShading_device_code_get(swigCPtr);
      return ret;
    } 
  }

  /// <summary>
  /// Each string accessor rethrows any exception the native call recorded before it returns.
  /// </summary>
  public string percentage_profile {
    set {
      mte_csharpPINVOKE.mte_cdb_InternalShading_percentage_profile_set(swigCPtr, value);
      if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      string ret = mte_csharpPINVOKE.mte_cdb_InternalShading_percentage_profile_get(swigCPtr);
      if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public string lower_device_formula {
    set {
      mte_csharpPINVOKE.mte_cdb_InternalShading_lower_device_formula_set(swigCPtr, value);
      if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      string ret = mte_csharpPINVOKE.mte_cdb_InternalShading_lower_device_formula_get(swigCPtr);
      if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public string raise_device_formula {
    set {
      mte_csharpPINVOKE.mte_cdb_InternalShading_raise_device_formula_set(swigCPtr, value);
      if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      string ret = mte_csharpPINVOKE.mte_cdb_InternalShading_raise_device_formula_get(swigCPtr);
      if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public string formula_units {
    set {
      mte_csharpPINVOKE.mte_cdb_InternalShading_formula_units_set(swigCPtr, value);
      if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      string ret = mte_csharpPINVOKE.mte_cdb_InternalShading_formula_units_get(swigCPtr);
      if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public bool continuous {
    set {
      mte_csharpPINVOKE.mte_cdb_InternalShading_continuous_set(swigCPtr, value);
    } 
    get {
      bool ret = mte_csharpPINVOKE.mte_cdb_InternalShading_continuous_get(swigCPtr);
      return ret;
    } 
  }

  public double nighttime_resistance {
    set {
      mte_csharpPINVOKE.mte_cdb_InternalShading_nighttime_resistance_set(swigCPtr, value);
    } 
    get {
      double ret = mte_csharpPINVOKE.mte_cdb_InternalShading_nighttime_resistance_get(swigCPtr);
      return ret;
    } 
  }

  public double daytime_resistance {
    set {
      mte_csharpPINVOKE.mte_cdb_InternalShading_daytime_resistance_set(swigCPtr, value);
    } 
    get {
      double ret = mte_csharpPINVOKE.mte_cdb_InternalShading_daytime_resistance_get(swigCPtr);
      return ret;
    } 
  }

  /// <summary>
  /// Plain double passthrough with no range check in this wrapper.
  /// </summary>
  public double shading_coefficient {
    set {
      mte_csharpPINVOKE.mte_cdb_InternalShading_shading_coefficient_set(swigCPtr, value);
    } 
    get {
      double ret = mte_csharpPINVOKE.mte_cdb_InternalShading_shading_coefficient_get(swigCPtr);
      return ret;
    } 
  }

  public double shortwave_radiant_fraction {
    set {
      mte_csharpPINVOKE.mte_cdb_InternalShading_shortwave_radiant_fraction_set(swigCPtr, value);
    } 
    get {
      double ret = mte_csharpPINVOKE.mte_cdb_InternalShading_shortwave_radiant_fraction_get(swigCPtr);
      return ret;
    } 
  }

  /// <summary>
  /// Creates a new native record and owns it.
  /// </summary>
  public InternalShading() : this(mte_csharpPINVOKE.new_mte_cdb_InternalShading(), true) {
  }

}

}
