/*
 * Wraps a native CondenserConditionData with three double fields, vc, tect and delta_tc, each
 * reached by a pair of mte_csharpPINVOKE get and set calls on swigCPtr. Ownership follows
 * swigCMemOwn: only an owning wrapper deletes the native object. It does so once, because
 * Dispose(bool) clears the flag and zeroes the handle under a lock.
 */
using System;
using System.Runtime.InteropServices;

namespace ixrarix.mte.hvac;

public class CondenserConditionData : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal CondenserConditionData(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(CondenserConditionData obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  internal static HandleRef swigRelease(CondenserConditionData obj) {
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
  /// Runs only if Dispose was never called. Passing false marks the finalizer path, though
  /// Dispose(bool) below does the same work either way.
  /// </summary>
  ~CondenserConditionData() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          mte_csharpPINVOKE.delete_mte_hvac_CondenserConditionData(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// Values pass straight to and from the native field, and nothing here checks their range.
  /// </summary>
  public double vc { 
    set {
      mte_csharpPINVOKE.mte_hvac_CondenserConditionData_vc_set(swigCPtr, value);
    } 
    get {
      return mte_csharpPINVOKE.mte_hvac_CondenserConditionData_vc_get(swigCPtr);
    } 
  }

  public double tect { 
    set {
      mte_csharpPINVOKE.mte_hvac_CondenserConditionData_tect_set(swigCPtr, value);
    } 
    get {
      return mte_csharpPINVOKE.mte_hvac_CondenserConditionData_tect_get(swigCPtr);
    } 
  }

  public double delta_tc { 
    set {
      mte_csharpPINVOKE.mte_hvac_CondenserConditionData_delta_tc_set(swigCPtr, value);
    } 
    get {
      return mte_csharpPINVOKE.mte_hvac_CondenserConditionData_delta_tc_get(swigCPtr);
    } 
  }

  public CondenserConditionData() : this(mte_csharpPINVOKE.new_mte_hvac_CondenserConditionData(), true) {
  }

}
