/*
 * Wraps a native internal-gain record and exposes its type, sensible and latent doubles, floor
 * area per person, a units index and a variation profile id. Each accessor is a separate call on
 * the native object, with no managed copy kept between calls. Enum values are converted to and
 * from int, and the string property rethrows exceptions left pending natively. The public
 * constructor creates and owns the native record.
 */
namespace ixrarix.mte.thermal {

using System;
using System.Runtime.InteropServices;

public class InternalGain : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal InternalGain(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(InternalGain obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~InternalGain() {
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
          mte_csharpPINVOKE.delete_mte_thermal_InternalGain(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public InternalGainType type {
    set {
      // The type is sent as its int value; C# does not check it against InternalGainType members.
      mte_csharpPINVOKE.mte_thermal_InternalGain_type_set(swigCPtr, (int)value);
    } 
    get {
      InternalGainType ret = (InternalGainType)mte_csharpPINVOKE.mte_thermal_InternalGain_type_get(swigCPtr);
      return ret;
    } 
  }

  public double sensible {
    set {
      // sensible and latent are passed through unchanged; the managed side applies no sign or
      // range check.
      mte_csharpPINVOKE.mte_thermal_InternalGain_sensible_set(swigCPtr, value);
    } 
    get {
      double ret = mte_csharpPINVOKE.mte_thermal_InternalGain_sensible_get(swigCPtr);
      return ret;
    } 
  }

  public double latent {
    set {
      mte_csharpPINVOKE.mte_thermal_InternalGain_latent_set(swigCPtr, value);
    } 
    get {
      double ret = mte_csharpPINVOKE.mte_thermal_InternalGain_latent_get(swigCPtr);
      return ret;
    } 
  }

  public double floor_area_per_person {
    set {
      // The double goes straight to the native setter, so zero or negative values are not rejected
      // here.
      mte_csharpPINVOKE.mte_thermal_InternalGain_floor_area_per_person_set(swigCPtr, value);
    } 
    get {
      double ret = mte_csharpPINVOKE.mte_thermal_InternalGain_floor_area_per_person_get(swigCPtr);
      return ret;
    } 
  }

  public int units_index {
    set {
      // units_index is a plain int that is stored as given; this class does not check it against
      // any range.
      mte_csharpPINVOKE.mte_thermal_InternalGain_units_index_set(swigCPtr, value);
    } 
    get {
      int ret = mte_csharpPINVOKE.mte_thermal_InternalGain_units_index_get(swigCPtr);
      return ret;
    } 
  }

  public string variation_profile_id {
    set {
      mte_csharpPINVOKE.mte_thermal_InternalGain_variation_profile_id_set(swigCPtr, value);
      // A pending exception from the native setter is rethrown here, after the call returns.
      if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      string ret = mte_csharpPINVOKE.mte_thermal_InternalGain_variation_profile_id_get(swigCPtr);
      // The getter also checks for a pending exception before returning, so a failed read throws
      // instead of returning a value.
      if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public InternalGain() : this(mte_csharpPINVOKE.new_mte_thermal_InternalGain(), true) {
  }

}

}
