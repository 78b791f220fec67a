/*
 * Gives managed code read and write access to a native ApacheSystemHeating object. Each property
 * forwards to a mte_csharpPINVOKE get or set call on the stored handle. Bools and doubles pass
 * directly, and Key passes as an int. The public constructor creates and owns the native object.
 * The internal one wraps an existing pointer and takes the caller's ownership choice. Dispose, the
 * finalizer and swigRelease share the ownership flag, so the native object is deleted at most
 * once.
 */
namespace ixrarix.mte.apsys {

using System;
using System.Runtime.InteropServices;

public class ApacheSystemHeating : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal ApacheSystemHeating(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(ApacheSystemHeating obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// On success the wrapper no longer owns the object and holds a zero handle. The returned handle
  /// is now the caller's to manage.
  /// </summary>
  internal static HandleRef swigRelease(ApacheSystemHeating obj) {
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

  ~ApacheSystemHeating() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  /// <summary>
  /// Dispose(true) and the finalizer both arrive here. The lock and the zero-handle check keep a
  /// second arrival from deleting again.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          mte_csharpPINVOKE.delete_mte_apsys_ApacheSystemHeating(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// Key round-trips through an int: it is cast on set and cast back on get.
  /// </summary>
  public Key boiler_meter_id {
    set {
      mte_csharpPINVOKE.mte_apsys_ApacheSystemHeating_boiler_meter_id_set(swigCPtr, (int)value);
    } 
    get {
      return (Key)mte_csharpPINVOKE.mte_apsys_ApacheSystemHeating_boiler_meter_id_get(swigCPtr);
    } 
  }

  /// <summary>
  /// No validation is done here. Any double, including a negative value or NaN, is passed to native
  /// code unchanged.
  /// </summary>
  public double boiler_seff {
    set {
      mte_csharpPINVOKE.mte_apsys_ApacheSystemHeating_boiler_seff_set(swigCPtr, value);
    } 
    get {
      return mte_csharpPINVOKE.mte_apsys_ApacheSystemHeating_boiler_seff_get(swigCPtr);
    } 
  }

  public double dhw_delivery_efficiency {
    set {
      mte_csharpPINVOKE.mte_apsys_ApacheSystemHeating_dhw_delivery_efficiency_set(swigCPtr, value);
    } 
    get {
      return mte_csharpPINVOKE.mte_apsys_ApacheSystemHeating_dhw_delivery_efficiency_get(swigCPtr);
    } 
  }

  public double boiler_size {
    set {
      mte_csharpPINVOKE.mte_apsys_ApacheSystemHeating_boiler_size_set(swigCPtr, value);
    } 
    get {
      return mte_csharpPINVOKE.mte_apsys_ApacheSystemHeating_boiler_size_get(swigCPtr);
    } 
  }

  public double scop {
    set {
      mte_csharpPINVOKE.mte_apsys_ApacheSystemHeating_scop_set(swigCPtr, value);
    } 
    get {
      return mte_csharpPINVOKE.mte_apsys_ApacheSystemHeating_scop_get(swigCPtr);
    } 
  }

  public double heat_recovery_efficiency {
    set {
      mte_csharpPINVOKE.mte_apsys_ApacheSystemHeating_heat_recovery_efficiency_set(swigCPtr, value);
    } 
    get {
      return mte_csharpPINVOKE.mte_apsys_ApacheSystemHeating_heat_recovery_efficiency_get(swigCPtr);
    } 
  }

  public double heat_recovery_return_air_temp {
    set {
      mte_csharpPINVOKE.mte_apsys_ApacheSystemHeating_heat_recovery_return_air_temp_set(swigCPtr, value);
    } 
    get {
      return mte_csharpPINVOKE.mte_apsys_ApacheSystemHeating_heat_recovery_return_air_temp_get(swigCPtr);
    } 
  }

  /// <summary>
  /// Each read asks native code again, so a change made natively shows up on the next get.
  /// </summary>
  public bool uses_heatpump {
    set {
      mte_csharpPINVOKE.mte_apsys_ApacheSystemHeating_uses_heatpump_set(swigCPtr, value);
    } 
    get {
      return mte_csharpPINVOKE.mte_apsys_ApacheSystemHeating_uses_heatpump_get(swigCPtr);
    } 
  }

  /// <summary>
  /// Passing true makes this wrapper the owner that deletes the new native object on Dispose or
  /// finalization.
  /// </summary>
  public ApacheSystemHeating() : this(mte_csharpPINVOKE.new_mte_apsys_ApacheSystemHeating(), true) {
  }
}
}
