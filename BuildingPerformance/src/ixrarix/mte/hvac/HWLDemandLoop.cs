/*
 * Wraps a native demand loop derived from WaterLoop, exposing a delta-T mode enum, a double, a
 * flag and a scheduled-loads array. Construction upcasts the pointer for the base, and
 * HWLSecondaryLoop stacks one more level on top of this class the same way. Dispose deletes
 * through this class's entry point only while it still owns the object, then defers to the base.
 */
namespace ixrarix.mte.hvac {
using System;
using System.Runtime.InteropServices;

public class HWLDemandLoop : WaterLoop {
  private HandleRef swigCPtr;

  internal HWLDemandLoop(IntPtr cPtr, bool cMemoryOwn) : base(mte_csharpPINVOKE.mte_hvac_HWLDemandLoop_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(HWLDemandLoop obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  internal static HandleRef swigRelease(HWLDemandLoop obj) {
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
  /// When called from HWLSecondaryLoop.Dispose, the flag is already false. This level then only
  /// zeroes its handle, because the native delete has already happened once, at the most derived
  /// level.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          mte_csharpPINVOKE.delete_mte_hvac_HWLDemandLoop(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  /// <summary>
  /// Round trip through int with no range check, so an unknown native value yields an unnamed
  /// TemperatureDeltaMode value.
  /// </summary>
  public TemperatureDeltaMode delta_t_mode { 
    set {
      mte_csharpPINVOKE.mte_hvac_HWLDemandLoop_delta_t_mode_set(swigCPtr, (int)value);
    } 
    get {
      TemperatureDeltaMode ret = (TemperatureDeltaMode)mte_csharpPINVOKE.mte_hvac_HWLDemandLoop_delta_t_mode_get(swigCPtr);
      return ret;
    } 
  }

  public double independent_delta_t { 
    set {
      mte_csharpPINVOKE.mte_hvac_HWLDemandLoop_independent_delta_t_set(swigCPtr, value);
    } 
    get {
      double ret = mte_csharpPINVOKE.mte_hvac_HWLDemandLoop_independent_delta_t_get(swigCPtr);
      return ret;
    } 
  }

  public bool enable_scheduled_loads { 
    set {
      mte_csharpPINVOKE.mte_hvac_HWLDemandLoop_enable_scheduled_loads_set(swigCPtr, value);
    } 
    get {
      bool ret = mte_csharpPINVOKE.mte_hvac_HWLDemandLoop_enable_scheduled_loads_get(swigCPtr);
      return ret;
    } 
  }

  /// <summary>
  /// The getter returns a non-owning view of the native array. Disposing it frees nothing, and it
  /// holds no reference to this loop. The setter sends the argument's handle, or a zero handle for
  /// null.
  /// </summary>
  public ixrarix.std.ScheduledLoadsArray location_loads_data { 
    set {
      mte_csharpPINVOKE.mte_hvac_HWLDemandLoop_location_loads_data_set(swigCPtr, ixrarix.std.ScheduledLoadsArray.getCPtr(value));
    } 
    get {
      IntPtr cPtr = mte_csharpPINVOKE.mte_hvac_HWLDemandLoop_location_loads_data_get(swigCPtr);
      ixrarix.std.ScheduledLoadsArray ret = (cPtr == IntPtr.Zero) ? null : new ixrarix.std.ScheduledLoadsArray(cPtr, false);
      return ret;
    } 
  }

  /// <summary>
  /// Creates a native demand loop and owns it.
  /// </summary>
  public HWLDemandLoop() : this(mte_csharpPINVOKE.new_mte_hvac_HWLDemandLoop(), true) {
  }

}
}
