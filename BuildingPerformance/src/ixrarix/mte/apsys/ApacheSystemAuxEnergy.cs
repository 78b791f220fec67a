/*
 * Wraps a native ApacheSystemAuxEnergy object behind a handle, so managed code can read and write
 * its fields. The public constructor creates a new native object that this wrapper owns. The
 * internal constructor wraps an existing pointer and is told whether it owns it. Each property get
 * or set goes straight to a mte_csharpPINVOKE call with the stored handle, so no value is cached
 * on the managed side. Ownership decides whether Dispose or the finalizer deletes the native
 * object, and swigRelease hands that ownership to someone else.
 */
namespace ixrarix.mte.apsys {

using System;
using System.Runtime.InteropServices;

public class ApacheSystemAuxEnergy : IDisposable {
  private HandleRef swigCPtr;
  /// <summary>
  /// True when this wrapper is responsible for deleting the native object; it is cleared before any
  /// delete, so the delete runs at most once.
  /// </summary>
  protected bool swigCMemOwn;

  internal ApacheSystemAuxEnergy(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(ApacheSystemAuxEnergy obj) {
    // A null wrapper maps to a zero handle, so the native call receives a null pointer instead of
    // this line throwing.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  internal static HandleRef swigRelease(ApacheSystemAuxEnergy obj) {
    if (obj != null) {
      // Ownership can be handed on only once: a wrapper that doesn't own the object, or has
      // already released it, throws here.
      if (!obj.swigCMemOwn)
        throw new ApplicationException("Cannot release ownership as memory is not owned");
      HandleRef ptr = obj.swigCPtr;
      // Clearing the flag first makes the following Dispose only zero this wrapper's handle,
      // without deleting the native object that the returned handle still points to.
      obj.swigCMemOwn = false;
      obj.Dispose();
      return ptr;
    } else {
      return new HandleRef(null, IntPtr.Zero);
    }
  }

  ~ApacheSystemAuxEnergy() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    // The lock keeps an explicit Dispose and the finalizer from both reaching the delete. The
    // zero-handle check makes repeated calls do nothing.
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          mte_csharpPINVOKE.delete_mte_apsys_ApacheSystemAuxEnergy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public Key aux_energy_meter_id {
    set {
      // Key crosses the native boundary as an int: it is cast to int on set and cast back on get.
      mte_csharpPINVOKE.mte_apsys_ApacheSystemAuxEnergy_aux_energy_meter_id_set(swigCPtr, (int)value);
    } 
    get {
      return (Key)mte_csharpPINVOKE.mte_apsys_ApacheSystemAuxEnergy_aux_energy_meter_id_get(swigCPtr);
    } 
  }

  public AuxEnergyMethod energy_method {
    set {
      mte_csharpPINVOKE.mte_apsys_ApacheSystemAuxEnergy_energy_method_set(swigCPtr, (int)value);
    } 
    get {
      return (AuxEnergyMethod)mte_csharpPINVOKE.mte_apsys_ApacheSystemAuxEnergy_energy_method_get(swigCPtr);
    } 
  }

  public double aux_energy_value {
    set {
      mte_csharpPINVOKE.mte_apsys_ApacheSystemAuxEnergy_aux_energy_value_set(swigCPtr, value);
    } 
    get {
      return mte_csharpPINVOKE.mte_apsys_ApacheSystemAuxEnergy_aux_energy_value_get(swigCPtr);
    } 
  }

  public double system_specific_fan_power {
    set {
      mte_csharpPINVOKE.mte_apsys_ApacheSystemAuxEnergy_system_specific_fan_power_set(swigCPtr, value);
    } 
    get {
      return mte_csharpPINVOKE.mte_apsys_ApacheSystemAuxEnergy_system_specific_fan_power_get(swigCPtr);
    } 
  }

  public double off_schedule_aev {
    set {
      mte_csharpPINVOKE.mte_apsys_ApacheSystemAuxEnergy_off_schedule_aev_set(swigCPtr, value);
    } 
    get {
      return mte_csharpPINVOKE.mte_apsys_ApacheSystemAuxEnergy_off_schedule_aev_get(swigCPtr);
    } 
  }

  public double fan_fraction {
    set {
      mte_csharpPINVOKE.mte_apsys_ApacheSystemAuxEnergy_fan_fraction_set(swigCPtr, value);
    } 
    get {
      return mte_csharpPINVOKE.mte_apsys_ApacheSystemAuxEnergy_fan_fraction_get(swigCPtr);
    } 
  }

  /// <summary>
  /// Passing true makes this wrapper own the new native object and delete it on Dispose or
  /// finalization.
  /// </summary>
  public ApacheSystemAuxEnergy() : this(mte_csharpPINVOKE.new_mte_apsys_ApacheSystemAuxEnergy(), true) {
  }

}

}
