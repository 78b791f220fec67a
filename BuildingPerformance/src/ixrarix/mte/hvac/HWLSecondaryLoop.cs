/*
 * Wraps the native secondary-loop type, the third level of a chain ending at WaterLoop. Each
 * constructor upcasts once, so this class and HWLDemandLoop each keep a handle to the same native
 * object, typed for their own entry points. It adds two flags plus nested temperature data and a
 * pump component, both returned as non-owning views. Dispose runs from this level down, deleting
 * once here and only zeroing handles below.
 */
namespace ixrarix.mte.hvac {
using System;
using System.Runtime.InteropServices;

public class HWLSecondaryLoop : HWLDemandLoop {
  private HandleRef swigCPtr;

  /// <summary>
  /// The upcast result goes to HWLDemandLoop's constructor, which upcasts again for WaterLoop.
  /// </summary>
  internal HWLSecondaryLoop(IntPtr cPtr, bool cMemoryOwn) : base(mte_csharpPINVOKE.mte_hvac_HWLSecondaryLoop_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(HWLSecondaryLoop obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  internal static HandleRef swigRelease(HWLSecondaryLoop obj) {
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
  /// Clearing the flag first is what stops HWLDemandLoop.Dispose from deleting the same object a
  /// second time.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          mte_csharpPINVOKE.delete_mte_hvac_HWLSecondaryLoop(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public bool enable_isltc { 
    set {
      mte_csharpPINVOKE.mte_hvac_HWLSecondaryLoop_enable_isltc_set(swigCPtr, value);
    } 
    get {
      bool ret = mte_csharpPINVOKE.mte_hvac_HWLSecondaryLoop_enable_isltc_get(swigCPtr);
      return ret;
    } 
  }

  public bool use_for_dhw { 
    set {
      mte_csharpPINVOKE.mte_hvac_HWLSecondaryLoop_use_for_dhw_set(swigCPtr, value);
    } 
    get {
      bool ret = mte_csharpPINVOKE.mte_hvac_HWLSecondaryLoop_use_for_dhw_get(swigCPtr);
      return ret;
    } 
  }

  /// <summary>
  /// Each read wraps the native member with ownership false. Edits through the returned object act
  /// on this loop's data, and disposing it frees nothing.
  /// </summary>
  public HWLTemperatureData temperature_data { 
    set {
      mte_csharpPINVOKE.mte_hvac_HWLSecondaryLoop_temperature_data_set(swigCPtr, HWLTemperatureData.getCPtr(value));
    } 
    get {
      IntPtr cPtr = mte_csharpPINVOKE.mte_hvac_HWLSecondaryLoop_temperature_data_get(swigCPtr);
      HWLTemperatureData ret = (cPtr == IntPtr.Zero) ? null : new HWLTemperatureData(cPtr, false);
      return ret;
    } 
  }

  /// <summary>
  /// Same non-owning view as temperature_data. A null setter argument is sent as a zero handle.
  /// </summary>
  public PumpComponent pump_component { 
    set {
      mte_csharpPINVOKE.mte_hvac_HWLSecondaryLoop_pump_component_set(swigCPtr, PumpComponent.getCPtr(value));
    } 
    get {
      IntPtr cPtr = mte_csharpPINVOKE.mte_hvac_HWLSecondaryLoop_pump_component_get(swigCPtr);
      PumpComponent ret = (cPtr == IntPtr.Zero) ? null : new PumpComponent(cPtr, false);
      return ret;
    } 
  }

  /// <summary>
  /// Creates a native secondary loop and owns it through the inherited flag.
  /// </summary>
  public HWLSecondaryLoop() : this(mte_csharpPINVOKE.new_mte_hvac_HWLSecondaryLoop(), true) {
  }

}

}
