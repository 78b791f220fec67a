/*
 * Wraps a native photovoltaic type record: two strings, a set of efficiency, temperature and
 * degradation factors as doubles, and a meter Key. String accessors check for a pending native
 * exception after each call, while the other accessors pass values directly. The wrapper owns the
 * native record when built through its public constructor, and it deletes the record on the first
 * Dispose or on finalization.
 */
namespace ixrarix {
namespace mte {
namespace renewables {

using System;
using System.Runtime.InteropServices;

public class PVType : IDisposable {
  /// <summary>
  /// Native pointer together with this wrapper, so garbage collection cannot reclaim the wrapper
  /// during a call that uses it.
  /// </summary>
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal PVType(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(PVType obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Transfers ownership: once the flag is cleared, the following Dispose only zeroes the handle.
  /// The pointer returned to the caller remains valid and must be deleted by whoever receives it.
  /// </summary>
  internal static HandleRef swigRelease(PVType obj) {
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

  ~PVType() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  /// <summary>
  /// Both the explicit and the finalizer path end here. Because of the lock and the zero-handle
  /// check, the native delete runs at most once for a given wrapper.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          mte_csharpPINVOKE.delete_mte_renewables_PVType(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public string id {
    set {
      mte_csharpPINVOKE.mte_renewables_PVType_id_set(swigCPtr, value);
      // The setter has no return value, so a failure recorded by the native side is reported only
      // through this pending check.
      if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      string ret = mte_csharpPINVOKE.mte_renewables_PVType_id_get(swigCPtr);
      if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public string description {
    set {
      mte_csharpPINVOKE.mte_renewables_PVType_description_set(swigCPtr, value);
      if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      // The description is read first and returned only when no exception is pending.
      string ret = mte_csharpPINVOKE.mte_renewables_PVType_description_get(swigCPtr);
      if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public double module_nominal_efficiency {
    set {
      mte_csharpPINVOKE.mte_renewables_PVType_module_nominal_efficiency_set(swigCPtr, value);
    } 
    get {
      return mte_csharpPINVOKE.mte_renewables_PVType_module_nominal_efficiency_get(swigCPtr);
    } 
  }

  public double nominal_cell_temperature_noct {
    set {
      mte_csharpPINVOKE.mte_renewables_PVType_nominal_cell_temperature_noct_set(swigCPtr, value);
    } 
    get {
      return mte_csharpPINVOKE.mte_renewables_PVType_nominal_cell_temperature_noct_get(swigCPtr);
    } 
  }

  public double reference_irradiance_for_noct {
    set {
      mte_csharpPINVOKE.mte_renewables_PVType_reference_irradiance_for_noct_set(swigCPtr, value);
    } 
    get {
      return mte_csharpPINVOKE.mte_renewables_PVType_reference_irradiance_for_noct_get(swigCPtr);
    } 
  }

  public double temperature_coefficient {
    set {
      mte_csharpPINVOKE.mte_renewables_PVType_temperature_coefficient_set(swigCPtr, value);
    } 
    get {
      return mte_csharpPINVOKE.mte_renewables_PVType_temperature_coefficient_get(swigCPtr);
    } 
  }

  public double degradation_factor {
    set {
      mte_csharpPINVOKE.mte_renewables_PVType_degradation_factor_set(swigCPtr, value);
    } 
    get {
      return mte_csharpPINVOKE.mte_renewables_PVType_degradation_factor_get(swigCPtr);
    } 
  }

  public double electrical_conversion_efficiency {
    set {
      mte_csharpPINVOKE.mte_renewables_PVType_electrical_conversion_efficiency_set(swigCPtr, value);
    } 
    get {
      return mte_csharpPINVOKE.mte_renewables_PVType_electrical_conversion_efficiency_get(swigCPtr);
    } 
  }

  public Key meter_id {
    set {
      // The meter Key is stored natively as an int. Reading it back casts without validation.
      mte_csharpPINVOKE.mte_renewables_PVType_meter_id_set(swigCPtr, (int)value);
    } 
    get {
      return (Key)mte_csharpPINVOKE.mte_renewables_PVType_meter_id_get(swigCPtr);
    } 
  }

  /// <summary>
  /// Creates a native record and marks it owned, so disposing this wrapper deletes it.
  /// </summary>
  public PVType() : this(mte_csharpPINVOKE.new_mte_renewables_PVType(), true) {
  }

}

}
}
}
