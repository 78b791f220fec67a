/*
 * Wraps a native object derived from AbstractElectricChiller, adding a minimum condenser water
 * flow fraction and two ConditionData objects reached by pointer. Reads of the two objects return
 * non-owning wrappers created anew on each call. Writes send the argument's handle, or a zero
 * handle for null. Disposal clears this layer's handle, deleting the native object only if owned,
 * before delegating to the base.
 */
namespace ixrarix.mte.hvac {

using System;
using System.Runtime.InteropServices;

public class EWCChiller : AbstractElectricChiller {
  private HandleRef swigCPtr;

  /// <summary>
  /// The base receives the upcast pointer, while this class keeps cPtr for the calls it makes
  /// itself.
  /// </summary>
  internal EWCChiller(global::System.IntPtr cPtr, bool cMemoryOwn) : base(mte_csharpPINVOKE.mte_hvac_EWCChiller_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(EWCChiller obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  internal static HandleRef swigRelease(EWCChiller obj) {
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

  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          mte_csharpPINVOKE.delete_mte_hvac_EWCChiller(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public double min_condenser_water_flow_fraction { set {
      mte_csharpPINVOKE.mte_hvac_EWCChiller_min_condenser_water_flow_fraction_set(swigCPtr, value);
    } 
    get {
      double ret = mte_csharpPINVOKE.mte_hvac_EWCChiller_min_condenser_water_flow_fraction_get(swigCPtr);
      return ret;
    } 
  }

  public ConditionData design_condition_data { set {
      mte_csharpPINVOKE.mte_hvac_EWCChiller_design_condition_data_set(swigCPtr, ConditionData.getCPtr(value));
    } 
    get {
      global::System.IntPtr cPtr = mte_csharpPINVOKE.mte_hvac_EWCChiller_design_condition_data_get(swigCPtr);
      // Created with ownership false, so disposing the returned wrapper does not delete the native
      // data; a zero pointer comes back as null.
      ConditionData ret = (cPtr == global::System.IntPtr.Zero) ? null : new ConditionData(cPtr, false);
      return ret;
    } 
  }

  public ConditionData rated_condition_data { set {
      mte_csharpPINVOKE.mte_hvac_EWCChiller_rated_condition_data_set(swigCPtr, ConditionData.getCPtr(value));
    } 
    get {
      global::System.IntPtr cPtr = mte_csharpPINVOKE.mte_hvac_EWCChiller_rated_condition_data_get(swigCPtr);
      ConditionData ret = (cPtr == global::System.IntPtr.Zero) ? null : new ConditionData(cPtr, false);
      return ret;
    } 
  }

  /// <summary>
  /// Allocates a fresh native object and owns it, so Dispose on this instance deletes it.
  /// </summary>
  public EWCChiller() : this(mte_csharpPINVOKE.new_mte_hvac_EWCChiller(), true) {
  }

}

}
