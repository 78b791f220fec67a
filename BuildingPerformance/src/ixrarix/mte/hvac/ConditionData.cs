/*
 * Wraps a native ConditionData that groups a ChillerConditionData and a CondenserConditionData,
 * letting callers read and replace each part through mte_csharpPINVOKE. The parts are exchanged as
 * native handles, so the wrappers returned by the getters refer to native memory rather than
 * holding .NET copies.
 */
using System;
using System.Runtime.InteropServices;

namespace ixrarix.mte.hvac;

public class ConditionData : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal ConditionData(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(ConditionData obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  internal static HandleRef swigRelease(ConditionData obj) {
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

  ~ConditionData() {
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
          mte_csharpPINVOKE.delete_mte_hvac_ConditionData(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// Setting passes the part's handle, or a zero handle for null. Getting wraps the returned
  /// pointer without ownership, so calling Dispose on that wrapper never deletes the native part,
  /// and a zero pointer yields null.
  /// </summary>
  public ChillerConditionData chiller_condition { 
    set {
      mte_csharpPINVOKE.mte_hvac_ConditionData_chiller_condition_set(swigCPtr, ChillerConditionData.getCPtr(value));
    } 
    get {
      IntPtr cPtr = mte_csharpPINVOKE.mte_hvac_ConditionData_chiller_condition_get(swigCPtr);
      return (cPtr == IntPtr.Zero) ? null : new ChillerConditionData(cPtr, false);
    } 
  }

  public CondenserConditionData condenser_condition { 
    set {
      mte_csharpPINVOKE.mte_hvac_ConditionData_condenser_condition_set(swigCPtr, CondenserConditionData.getCPtr(value));
    } 
    get {
      IntPtr cPtr = mte_csharpPINVOKE.mte_hvac_ConditionData_condenser_condition_get(swigCPtr);
      // A new wrapper is made on each read, so two reads of the same part are never
      // reference-equal.
      return (cPtr == IntPtr.Zero) ? null : new CondenserConditionData(cPtr, false);
    } 
  }

  public ConditionData() : this(mte_csharpPINVOKE.new_mte_hvac_ConditionData(), true) {
  }

}
