/*
 * Wraps one native HeatPumpCOP record of three doubles, source_temperature, cop and max_output,
 * each read or written on the native object on every access. The ownership flag decides whether
 * Dispose, the finalizer or swigRelease free the native memory.
 */
namespace ixrarix.mte.hvac {
using System;
using System.Runtime.InteropServices;

public class HeatPumpCOP : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  /// <summary>
  /// Wrappers built with cMemoryOwn false only borrow the pointer and never delete it.
  /// </summary>
  internal HeatPumpCOP(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(HeatPumpCOP obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Owned wrappers give up the handle to the caller after clearing the flag; unowned ones throw,
  /// and null yields a zero handle.
  /// </summary>
  internal static HandleRef swigRelease(HeatPumpCOP obj) {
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

  ~HeatPumpCOP() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  /// <summary>
  /// The lock and the zeroed handle keep a finalizer and an explicit Dispose from deleting twice.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          mte_csharpPINVOKE.delete_mte_hvac_HeatPumpCOP(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public double source_temperature { set {
      mte_csharpPINVOKE.mte_hvac_HeatPumpCOP_source_temperature_set(swigCPtr, value);
    } get {
      return mte_csharpPINVOKE.mte_hvac_HeatPumpCOP_source_temperature_get(swigCPtr);
    } }

  public double cop { set {
      mte_csharpPINVOKE.mte_hvac_HeatPumpCOP_cop_set(swigCPtr, value);
    } get {
      return mte_csharpPINVOKE.mte_hvac_HeatPumpCOP_cop_get(swigCPtr);
    } }

  public double max_output { set {
      mte_csharpPINVOKE.mte_hvac_HeatPumpCOP_max_output_set(swigCPtr, value);
    } get {
      return mte_csharpPINVOKE.mte_hvac_HeatPumpCOP_max_output_get(swigCPtr);
    } }

  public HeatPumpCOP() : this(mte_csharpPINVOKE.new_mte_hvac_HeatPumpCOP(), true) {
  }

}

}
