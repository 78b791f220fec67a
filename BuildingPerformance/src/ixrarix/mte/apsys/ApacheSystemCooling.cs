/*
 * Exposes the fields of a native ApacheSystemCooling object through properties. Each property
 * calls mte_csharpPINVOKE with the stored handle. Key, CoolingMechanism and CMMFreeCooling values
 * cross the boundary as ints, and the rest as doubles. An owning wrapper deletes the native object
 * exactly once: through Dispose, in the finalizer, or never, if swigRelease has passed ownership
 * on first. A non-owning wrapper only drops its handle.
 */
namespace ixrarix.mte.apsys {

using System;
using System.Runtime.InteropServices;

public class ApacheSystemCooling : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  /// <summary>
  /// With cMemoryOwn false the wrapper is only a view: Dispose and the finalizer zero its handle
  /// but leave the native object alone.
  /// </summary>
  internal ApacheSystemCooling(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(ApacheSystemCooling obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Used when native code takes over the object. The original handle is returned, while this
  /// wrapper ends up with a zero handle and no ownership.
  /// </summary>
  internal static HandleRef swigRelease(ApacheSystemCooling obj) {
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

  ~ApacheSystemCooling() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  /// <summary>
  /// Reached from Dispose with true and from the finalizer with false. Both paths do the same work
  /// under the same lock.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          mte_csharpPINVOKE.delete_mte_apsys_ApacheSystemCooling(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// Key is stored natively as an int, so it is cast on the way in and cast back on the way out.
  /// </summary>
  public Key chiller_meter_id {
    set {
      mte_csharpPINVOKE.mte_apsys_ApacheSystemCooling_chiller_meter_id_set(swigCPtr, (int)value);
    } 
    get {
      return (Key)mte_csharpPINVOKE.mte_apsys_ApacheSystemCooling_chiller_meter_id_get(swigCPtr);
    } 
  }

  /// <summary>
  /// No range check is made here. The double is passed to native code as given, and each get reads
  /// the current native value again.
  /// </summary>
  public double chiller_seer {
    set {
      mte_csharpPINVOKE.mte_apsys_ApacheSystemCooling_chiller_seer_set(swigCPtr, value);
    } 
    get {
      return mte_csharpPINVOKE.mte_apsys_ApacheSystemCooling_chiller_seer_get(swigCPtr);
    } 
  }

  public double pump_fan_power_heat_rejection {
    set {
      mte_csharpPINVOKE.mte_apsys_ApacheSystemCooling_pump_fan_power_heat_rejection_set(swigCPtr, value);
    } 
    get {
      return mte_csharpPINVOKE.mte_apsys_ApacheSystemCooling_pump_fan_power_heat_rejection_get(swigCPtr);
    } 
  }

  public double chiller_size {
    set {
      mte_csharpPINVOKE.mte_apsys_ApacheSystemCooling_chiller_size_set(swigCPtr, value);
    } 
    get {
      return mte_csharpPINVOKE.mte_apsys_ApacheSystemCooling_chiller_size_get(swigCPtr);
    } 
  }

  /// <summary>
  /// Both enum properties are converted with plain int casts, so the managed and native numbering
  /// must stay aligned.
  /// </summary>
  public CoolingMechanism cooling_mechanism {
    set {
      mte_csharpPINVOKE.mte_apsys_ApacheSystemCooling_cooling_mechanism_set(swigCPtr, (int)value);
    } 
    get {
      return (CoolingMechanism)mte_csharpPINVOKE.mte_apsys_ApacheSystemCooling_cooling_mechanism_get(swigCPtr);
    } 
  }

  public CMMFreeCooling free_cooling {
    set {
      mte_csharpPINVOKE.mte_apsys_ApacheSystemCooling_free_cooling_set(swigCPtr, (int)value);
    } 
    get {
      return (CMMFreeCooling)mte_csharpPINVOKE.mte_apsys_ApacheSystemCooling_free_cooling_get(swigCPtr);
    } 
  }

  public double supply_air_temp_differential {
    set {
      mte_csharpPINVOKE.mte_apsys_ApacheSystemCooling_supply_air_temp_differential_set(swigCPtr, value);
    } 
    get {
      return mte_csharpPINVOKE.mte_apsys_ApacheSystemCooling_supply_air_temp_differential_get(swigCPtr);
    } 
  }

  public double sseer {
    set {
      mte_csharpPINVOKE.mte_apsys_ApacheSystemCooling_sseer_set(swigCPtr, value);
    } 
    get {
      return mte_csharpPINVOKE.mte_apsys_ApacheSystemCooling_sseer_get(swigCPtr);
    }
  }

  /// <summary>
  /// Creates and owns a new native object. The delete runs when this wrapper is disposed or
  /// finalized.
  /// </summary>
  public ApacheSystemCooling() : this(mte_csharpPINVOKE.new_mte_apsys_ApacheSystemCooling(), true) {
  }
}
}
