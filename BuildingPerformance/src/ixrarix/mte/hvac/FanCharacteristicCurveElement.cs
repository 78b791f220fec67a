/*
 * Wraps a native record for one point of a fan characteristic curve: three doubles read and
 * written through P/Invoke on each access. An owning wrapper deletes the record in Dispose(bool),
 * and swigRelease hands that duty to another owner.
 */
namespace ixrarix.mte.hvac {
using System;
using System.Runtime.InteropServices;

public class FanCharacteristicCurveElement : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  /// <summary>
  /// cMemoryOwn decides whether this wrapper deletes the native record on Dispose. With false it is
  /// only a view.
  /// </summary>
  internal FanCharacteristicCurveElement(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(FanCharacteristicCurveElement obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Ownership transfer. It throws on a non-owning wrapper; otherwise it clears the flag, disposes
  /// without deleting, and returns the pointer captured before disposal.
  /// </summary>
  internal static HandleRef swigRelease(FanCharacteristicCurveElement obj) {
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

  ~FanCharacteristicCurveElement() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  /// <summary>
  /// Flag cleared before the delete and handle zeroed after it, so a second call or the finalizer
  /// does nothing.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          mte_csharpPINVOKE.delete_mte_hvac_FanCharacteristicCurveElement(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// No range check here. Any double, including NaN, goes straight to native code, as with the two
  /// properties below.
  /// </summary>
  public double flow_fraction { 
    set {
      mte_csharpPINVOKE.mte_hvac_FanCharacteristicCurveElement_flow_fraction_set(swigCPtr, value);
    } 
    get {
      double ret = mte_csharpPINVOKE.mte_hvac_FanCharacteristicCurveElement_flow_fraction_get(swigCPtr);
      return ret;
    } 
  }

  public double fraction_of_design_motor_power { 
    set {
      mte_csharpPINVOKE.mte_hvac_FanCharacteristicCurveElement_fraction_of_design_motor_power_set(swigCPtr, value);
    } 
    get {
      double ret = mte_csharpPINVOKE.mte_hvac_FanCharacteristicCurveElement_fraction_of_design_motor_power_get(swigCPtr);
      return ret;
    } 
  }

  public double motor_efficiency { 
    set {
      mte_csharpPINVOKE.mte_hvac_FanCharacteristicCurveElement_motor_efficiency_set(swigCPtr, value);
    } 
    get {
      double ret = mte_csharpPINVOKE.mte_hvac_FanCharacteristicCurveElement_motor_efficiency_get(swigCPtr);
      return ret;
    } 
  }

  /// <summary>
  /// Allocates and owns a new native curve point.
  /// </summary>
  public FanCharacteristicCurveElement() : this(mte_csharpPINVOKE.new_mte_hvac_FanCharacteristicCurveElement(), true) {
  }
}

}
