/*
 * Wraps a native external shading record in a managed IDisposable object, and every property reads
 * or writes the native field directly through mte_csharpPINVOKE, so nothing is cached on the
 * managed side. The wrapper holds a handle plus an ownership flag. Objects built with the public
 * constructor own their native record and delete it on Dispose or finalization, while objects
 * created internally with cMemoryOwn false only borrow it. swigRelease hands ownership over to
 * native code, and getCPtr supplies the handle when the object is passed into native calls.
 */
namespace ixrarix.mte.cdb {

using System;
using System.Runtime.InteropServices;

public class ExternalShading : IDisposable {
  /// <summary>
  /// Handle to the native record, held as a HandleRef so this wrapper stays reachable for the
  /// length of each P/Invoke call and the finalizer cannot delete the record mid-call. It is reset
  /// to a zero handle once disposed or released.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True when this wrapper must delete the native record; it is cleared just before deletion and
  /// by swigRelease.
  /// </summary>
  protected bool swigCMemOwn;

  /// <summary>
  /// Wraps an existing native pointer, and cMemoryOwn decides whether Dispose and the finalizer
  /// will delete it.
  /// </summary>
  internal ExternalShading(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null wrapper maps to a zero handle, so callers can pass a missing object to native code
  /// without checking for null first.
  /// </summary>
  internal static HandleRef getCPtr(ExternalShading obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Transfers ownership out of this wrapper. The flag is cleared first so that the following
  /// Dispose only zeroes the handle and skips the delete, and the original handle is returned for
  /// the native side to keep.
  /// </summary>
  internal static HandleRef swigRelease(ExternalShading obj) {
    if (obj != null) {
      // An unowned wrapper throws instead of handing off memory it was never responsible for; a
      // null argument skips this and yields a zero handle.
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
  /// Runs only if Dispose was never called, and because Dispose(bool) ignores its argument, the
  /// finalizer also deletes an owned record.
  /// </summary>
  ~ExternalShading() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    // The record has already been freed, so finalization would only repeat a check that does
    // nothing.
    GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    // The lock serializes teardown, and because the handle is zeroed afterwards, a second call,
    // such as Dispose after swigRelease, skips the whole block.
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // Ownership is dropped before the delete, so a repeated call cannot free the same record
          // twice.
          swigCMemOwn = false;
          mte_csharpPINVOKE.delete_mte_cdb_ExternalShading(swigCPtr);
        }
        // The handle is zeroed even when the record was not owned, so a borrowing wrapper also
        // stops referring to it.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// The enum crosses the boundary as an int, and a native value with no matching member still
  /// casts without error and comes back as an unnamed enum value.
  /// </summary>
  public ExternalShadingDeviceType device_code {
    set {
      mte_csharpPINVOKE.mte_cdb_ExternalShading_device_code_set(swigCPtr, (int)value);
    } 
    get {
      ExternalShadingDeviceType ret = (ExternalShadingDeviceType)mte_csharpPINVOKE.mte_cdb_ExternalShading_device_code_get(swigCPtr);
      return ret;
    } 
  }

  /// <summary>
  /// String accessors check SWIGPendingException after the native call and rethrow any exception
  /// the native side recorded during the call.
  /// </summary>
  public string percentage_profile {
    set {
      mte_csharpPINVOKE.mte_cdb_ExternalShading_percentage_profile_set(swigCPtr, value);
      if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      string ret = mte_csharpPINVOKE.mte_cdb_ExternalShading_percentage_profile_get(swigCPtr);
      if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public string lower_device_formula {
    set {
      mte_csharpPINVOKE.mte_cdb_ExternalShading_lower_device_formula_set(swigCPtr, value);
      if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      string ret = mte_csharpPINVOKE.mte_cdb_ExternalShading_lower_device_formula_get(swigCPtr);
      if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public string raise_device_formula {
    set {
      mte_csharpPINVOKE.mte_cdb_ExternalShading_raise_device_formula_set(swigCPtr, value);
      if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      string ret = mte_csharpPINVOKE.mte_cdb_ExternalShading_raise_device_formula_get(swigCPtr);
      if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public string formula_units {
    set {
      mte_csharpPINVOKE.mte_cdb_ExternalShading_formula_units_set(swigCPtr, value);
      if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      string ret = mte_csharpPINVOKE.mte_cdb_ExternalShading_formula_units_get(swigCPtr);
      if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// Numeric and bool accessors carry no pending-exception check and return whatever the native
  /// getter gives.
  /// </summary>
  public bool continuous {
    set {
      mte_csharpPINVOKE.mte_cdb_ExternalShading_continuous_set(swigCPtr, value);
    } 
    get {
      bool ret = mte_csharpPINVOKE.mte_cdb_ExternalShading_continuous_get(swigCPtr);
      return ret;
    } 
  }

  public double nighttime_resistance {
    set {
      mte_csharpPINVOKE.mte_cdb_ExternalShading_nighttime_resistance_set(swigCPtr, value);
    } 
    get {
      double ret = mte_csharpPINVOKE.mte_cdb_ExternalShading_nighttime_resistance_get(swigCPtr);
      return ret;
    } 
  }

  public double daytime_resistance {
    set {
      mte_csharpPINVOKE.mte_cdb_ExternalShading_daytime_resistance_set(swigCPtr, value);
    } 
    get {
      double ret = mte_csharpPINVOKE.mte_cdb_ExternalShading_daytime_resistance_get(swigCPtr);
      return ret;
    } 
  }

  public double ground_diffuse_transmission_factor {
    set {
      mte_csharpPINVOKE.mte_cdb_ExternalShading_ground_diffuse_transmission_factor_set(swigCPtr, value);
    } 
    get {
      double ret = mte_csharpPINVOKE.mte_cdb_ExternalShading_ground_diffuse_transmission_factor_get(swigCPtr);
      return ret;
    } 
  }

  /// <summary>
  /// Stored through its own native accessor, separate from the factor value above.
  /// </summary>
  public bool ground_diffuse_transmission_factor_default {
    set {
      mte_csharpPINVOKE.mte_cdb_ExternalShading_ground_diffuse_transmission_factor_default_set(swigCPtr, value);
    } 
    get {
      bool ret = mte_csharpPINVOKE.mte_cdb_ExternalShading_ground_diffuse_transmission_factor_default_get(swigCPtr);
      return ret;
    } 
  }

  public double sky_diffuse_transmission_factor {
    set {
      mte_csharpPINVOKE.mte_cdb_ExternalShading_sky_diffuse_transmission_factor_set(swigCPtr, value);
    } 
    get {
      double ret = mte_csharpPINVOKE.mte_cdb_ExternalShading_sky_diffuse_transmission_factor_get(swigCPtr);
      return ret;
    } 
  }

  public bool sky_diffuse_transmission_factor_default {
    set {
      mte_csharpPINVOKE.mte_cdb_ExternalShading_sky_diffuse_transmission_factor_default_set(swigCPtr, value);
    } 
    get {
      bool ret = mte_csharpPINVOKE.mte_cdb_ExternalShading_sky_diffuse_transmission_factor_default_get(swigCPtr);
      return ret;
    } 
  }

  /// <summary>
  /// Seven factors follow at 15-degree steps from 0 to 90, and each is a separate native field with
  /// no interpolation done in this wrapper.
  /// </summary>
  public double transmission_factor_deg0 {
    set {
      mte_csharpPINVOKE.mte_cdb_ExternalShading_transmission_factor_deg0_set(swigCPtr, value);
    } 
    get {
      double ret = mte_csharpPINVOKE.mte_cdb_ExternalShading_transmission_factor_deg0_get(swigCPtr);
      return ret;
    } 
  }

  public double transmission_factor_deg15 {
    set {
      mte_csharpPINVOKE.mte_cdb_ExternalShading_transmission_factor_deg15_set(swigCPtr, value);
    } 
    get {
      double ret = mte_csharpPINVOKE.mte_cdb_ExternalShading_transmission_factor_deg15_get(swigCPtr);
      return ret;
    } 
  }

  public double transmission_factor_deg30 {
    set {
      mte_csharpPINVOKE.mte_cdb_ExternalShading_transmission_factor_deg30_set(swigCPtr, value);
    } 
    get {
      double ret = mte_csharpPINVOKE.mte_cdb_ExternalShading_transmission_factor_deg30_get(swigCPtr);
      return ret;
    } 
  }

  public double transmission_factor_deg45 {
    set {
      mte_csharpPINVOKE.mte_cdb_ExternalShading_transmission_factor_deg45_set(swigCPtr, value);
    } 
    get {
      double ret = mte_csharpPINVOKE.mte_cdb_ExternalShading_transmission_factor_deg45_get(swigCPtr);
      return ret;
    } 
  }

  public double transmission_factor_deg60 {
    set {
      mte_csharpPINVOKE.mte_cdb_ExternalShading_transmission_factor_deg60_set(swigCPtr, value);
    } 
    get {
      double ret = mte_csharpPINVOKE.mte_cdb_ExternalShading_transmission_factor_deg60_get(swigCPtr);
      return ret;
    } 
  }

  public double transmission_factor_deg75 {
    set {
      mte_csharpPINVOKE.mte_cdb_ExternalShading_transmission_factor_deg75_set(swigCPtr, value);
    } 
    get {
      double ret = mte_csharpPINVOKE.mte_cdb_ExternalShading_transmission_factor_deg75_get(swigCPtr);
      return ret;
    } 
  }

  public double transmission_factor_deg90 {
    set {
      mte_csharpPINVOKE.mte_cdb_ExternalShading_transmission_factor_deg90_set(swigCPtr, value);
    } 
    get {
      double ret = mte_csharpPINVOKE.mte_cdb_ExternalShading_transmission_factor_deg90_get(swigCPtr);
      return ret;
    } 
  }

  /// <summary>
  /// Allocates a fresh native record and takes ownership of it, so this instance has to be disposed
  /// or finalized to free it.
  /// </summary>
  public ExternalShading() : this(mte_csharpPINVOKE.new_mte_cdb_ExternalShading(), true) {
  }

}

}
