/*
 * Wraps one native part-load element holding four numeric readings and a vector of doubles, each
 * reached through native getters and setters on swigCPtr. It has no base class, so it keeps its
 * own ownership flag and finalizer. Dispose(), the finalizer and swigRelease all end in
 * Dispose(bool), which deletes the native element only while swigCMemOwn is true and then zeroes
 * the handle.
 */
namespace ixrarix.mte.hvac {

using System;
using System.Runtime.InteropServices;

public class CoolingSourcePartLoadElement : IDisposable {
  private HandleRef swigCPtr;
  /// <summary>
  /// True while this wrapper must delete the native element; disposal and swigRelease clear it.
  /// </summary>
  protected bool swigCMemOwn;

  internal CoolingSourcePartLoadElement(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(CoolingSourcePartLoadElement obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  internal static HandleRef swigRelease(CoolingSourcePartLoadElement obj) {
    if (obj != null) {
      if (!obj.swigCMemOwn)
        throw new global::System.ApplicationException("Cannot release ownership as memory is not owned");
      HandleRef ptr = obj.swigCPtr;
      obj.swigCMemOwn = false;
      obj.Dispose();
      return ptr;
    } else {
      return new HandleRef(null, IntPtr.Zero);
    }
  }

  /// <summary>
  /// If Dispose was never called, the finalizer still deletes an owned native element, passing
  /// false to mark the finalizer path.
  /// </summary>
  ~CoolingSourcePartLoadElement() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    // Suppressing finalization after an explicit Dispose keeps the finalizer from running
    // Dispose(false) a second time.
    global::System.GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        // Only an owning wrapper deletes; a non-owning one just forgets its pointer.
        if (swigCMemOwn) {
          swigCMemOwn = false;
          mte_csharpPINVOKE.delete_mte_hvac_CoolingSourcePartLoadElement(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public double part_load_output {
    set {
      mte_csharpPINVOKE.mte_hvac_CoolingSourcePartLoadElement_part_load_output_set(swigCPtr, value);
    } 
    get {
      return mte_csharpPINVOKE.mte_hvac_CoolingSourcePartLoadElement_part_load_output_get(swigCPtr);
    } 
  }

  public double chilled_water_pump_usage {
    set {
      mte_csharpPINVOKE.mte_hvac_CoolingSourcePartLoadElement_chilled_water_pump_usage_set(swigCPtr, value);
    } 
    get {
      return mte_csharpPINVOKE.mte_hvac_CoolingSourcePartLoadElement_chilled_water_pump_usage_get(swigCPtr);
    } 
  }

  public double condenser_water_pump_usage {
    set {
      mte_csharpPINVOKE.mte_hvac_CoolingSourcePartLoadElement_condenser_water_pump_usage_set(swigCPtr, value);
    } 
    get {
      return mte_csharpPINVOKE.mte_hvac_CoolingSourcePartLoadElement_condenser_water_pump_usage_get(swigCPtr);
    } 
  }

  public double cooling_tower_fan_usage {
    set {
      mte_csharpPINVOKE.mte_hvac_CoolingSourcePartLoadElement_cooling_tower_fan_usage_set(swigCPtr, value);
    } 
    get {
      return mte_csharpPINVOKE.mte_hvac_CoolingSourcePartLoadElement_cooling_tower_fan_usage_get(swigCPtr);
    } 
  }

  /// <summary>
  /// The getter's wrapper is built with cMemoryOwn false, so disposing it leaves the native vector
  /// in place, and a zero pointer yields null.
  /// </summary>
  public ixrarix.std.DoubleVector cop_at_t {
    set {
      mte_csharpPINVOKE.mte_hvac_CoolingSourcePartLoadElement_cop_at_t_set(swigCPtr, ixrarix.std.DoubleVector.getCPtr(value));
    } 
    get {
      IntPtr cPtr = mte_csharpPINVOKE.mte_hvac_CoolingSourcePartLoadElement_cop_at_t_get(swigCPtr);
      return (cPtr == IntPtr.Zero) ? null : new ixrarix.std.DoubleVector(cPtr, false);
    } 
  }

  /// <summary>
  /// The new native element is owned by this wrapper.
  /// </summary>
  public CoolingSourcePartLoadElement() : this(mte_csharpPINVOKE.new_mte_hvac_CoolingSourcePartLoadElement(), true) {
  }

}

}
