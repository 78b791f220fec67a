/*
 * Exposes the fields of a native macroflo opening record as properties, and each getter and setter
 * passes straight through to the native object behind swigCPtr. The no-argument constructor
 * creates a native record this wrapper owns, while the internal constructor can wrap one that is
 * owned elsewhere. Dispose deletes the native record only when it is owned, and the finalizer does
 * the same if Dispose was never called. Nothing is cached, so every property read goes to the
 * native side and reflects the latest write.
 */
namespace ixrarix.mte.macroflo {
using System;
using System.Runtime.InteropServices;

public class MacrofloOpening : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  /// <summary>
  /// With cMemoryOwn false the wrapper never deletes the native record, so that record must stay
  /// valid while the wrapper is in use.
  /// </summary>
  internal MacrofloOpening(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(MacrofloOpening obj) {
    // A null wrapper maps to a zero handle, so a missing opening reaches the native side as a null
    // pointer.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Hands ownership to the caller: the flag is cleared before Dispose, so Dispose zeroes this
  /// wrapper's handle without deleting the record, and the original handle is returned; it throws
  /// if this wrapper did not own the record.
  /// </summary>
  internal static HandleRef swigRelease(MacrofloOpening obj) {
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

  ~MacrofloOpening() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    lock(this) {
      // Zeroing the handle on every path makes a second Dispose, or the finalizer after Dispose,
      // do nothing, and the lock stops both from running this check at the same time.
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          mte_csharpPINVOKE.delete_mte_macroflo_MacrofloOpening(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public string id {
    set {
      // The string accessors check for an exception raised during the native call and rethrow it
      // here; the numeric accessors below skip this check.
      mte_csharpPINVOKE.mte_macroflo_MacrofloOpening_id_set(swigCPtr, value);
      if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      string ret = mte_csharpPINVOKE.mte_macroflo_MacrofloOpening_id_get(swigCPtr);
      if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public string description {
    set {
      mte_csharpPINVOKE.mte_macroflo_MacrofloOpening_description_set(swigCPtr, value);
      if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      string ret = mte_csharpPINVOKE.mte_macroflo_MacrofloOpening_description_get(swigCPtr);
      if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public double crack_flow_coefficient {
    set {
      mte_csharpPINVOKE.mte_macroflo_MacrofloOpening_crack_flow_coefficient_set(swigCPtr, value);
    } 
    get {
      double ret = mte_csharpPINVOKE.mte_macroflo_MacrofloOpening_crack_flow_coefficient_get(swigCPtr);
      return ret;
    } 
  }

  public double crack_length {
    set {
      mte_csharpPINVOKE.mte_macroflo_MacrofloOpening_crack_length_set(swigCPtr, value);
    } 
    get {
      double ret = mte_csharpPINVOKE.mte_macroflo_MacrofloOpening_crack_length_get(swigCPtr);
      return ret;
    } 
  }

  public MacrofloOpeningType opening_type {
    set {
      // The enum crosses as its int value and is cast back when read, so both sides must keep the
      // same numbering.
      mte_csharpPINVOKE.mte_macroflo_MacrofloOpening_opening_type_set(swigCPtr, (int)value);
    } 
    get {
      MacrofloOpeningType ret = (MacrofloOpeningType)mte_csharpPINVOKE.mte_macroflo_MacrofloOpening_opening_type_get(swigCPtr);
      return ret;
    } 
  }

  public double openable_area {
    set {
      mte_csharpPINVOKE.mte_macroflo_MacrofloOpening_openable_area_set(swigCPtr, value);
    } 
    get {
      double ret = mte_csharpPINVOKE.mte_macroflo_MacrofloOpening_openable_area_get(swigCPtr);
      return ret;
    } 
  }

  public double category_value {
    set {
      mte_csharpPINVOKE.mte_macroflo_MacrofloOpening_category_value_set(swigCPtr, value);
    } 
    get {
      double ret = mte_csharpPINVOKE.mte_macroflo_MacrofloOpening_category_value_get(swigCPtr);
      return ret;
    } 
  }

  public int proportion_index {
    set {
      mte_csharpPINVOKE.mte_macroflo_MacrofloOpening_proportion_index_set(swigCPtr, value);
    } 
    get {
      int ret = mte_csharpPINVOKE.mte_macroflo_MacrofloOpening_proportion_index_get(swigCPtr);
      return ret;
    } 
  }

  public double equivalent_orifice_area {
    set {
      mte_csharpPINVOKE.mte_macroflo_MacrofloOpening_equivalent_orifice_area_set(swigCPtr, value);
    } 
    get {
      double ret = mte_csharpPINVOKE.mte_macroflo_MacrofloOpening_equivalent_orifice_area_get(swigCPtr);
      return ret;
    } 
  }

  public int wind_pressure_coefficient_index {
    set {
      mte_csharpPINVOKE.mte_macroflo_MacrofloOpening_wind_pressure_coefficient_index_set(swigCPtr, value);
    } 
    get {
      int ret = mte_csharpPINVOKE.mte_macroflo_MacrofloOpening_wind_pressure_coefficient_index_get(swigCPtr);
      return ret;
    } 
  }

  public double temperature_threshold {
    set {
      mte_csharpPINVOKE.mte_macroflo_MacrofloOpening_temperature_threshold_set(swigCPtr, value);
    } 
    get {
      double ret = mte_csharpPINVOKE.mte_macroflo_MacrofloOpening_temperature_threshold_get(swigCPtr);
      return ret;
    } 
  }

  public string opening_profile_id {
    set {
      mte_csharpPINVOKE.mte_macroflo_MacrofloOpening_opening_profile_id_set(swigCPtr, value);
      if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      string ret = mte_csharpPINVOKE.mte_macroflo_MacrofloOpening_opening_profile_id_get(swigCPtr);
      if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// Creates a fresh native record and takes ownership of it, so disposing this wrapper deletes the
  /// record.
  /// </summary>
  public MacrofloOpening() : this(mte_csharpPINVOKE.new_mte_macroflo_MacrofloOpening(), true) {
  }
}

}
