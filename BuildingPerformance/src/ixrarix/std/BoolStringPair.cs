/*
 * Wraps a native pair of a bool and a string behind a HandleRef, with swigCMemOwn deciding whether
 * Dispose or the finalizer deletes it, once, under a lock. No managed copy of either value is
 * kept: each get or set of first or second is a native call through mte_csharpPINVOKE. The string
 * accessors and the constructors that take arguments rethrow any exception the native side left
 * pending.
 */
using System;
using System.Runtime.InteropServices;

namespace ixrarix.std {

public class BoolStringPair : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal BoolStringPair(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(BoolStringPair obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Gives up ownership without deleting: swigCMemOwn is cleared, Dispose zeroes the handle, and
  /// the old handle is returned. Throws if this wrapper never owned the pair.
  /// </summary>
  internal static HandleRef swigRelease(BoolStringPair obj) {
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

  ~BoolStringPair() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  /// <summary>
  /// A second call finds the handle zero and deletes nothing.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
        swigCMemOwn = false;
        mte_csharpPINVOKE.delete_std_BoolStringPair(swigCPtr);
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
    }
  }

  public BoolStringPair() : this(mte_csharpPINVOKE.new_std_BoolStringPair__SWIG_0(), true) {
  }

  /// <summary>
  /// The new native pair is owned by this wrapper; a pending native exception is rethrown.
  /// </summary>
  public BoolStringPair(bool first, string second) : this(mte_csharpPINVOKE.new_std_BoolStringPair__SWIG_1(first, second), true) {
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public BoolStringPair(BoolStringPair other) : this(mte_csharpPINVOKE.new_std_BoolStringPair__SWIG_2(BoolStringPair.getCPtr(other)), true) {
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Every read and write goes to the native pair, so each access reflects its current state.
  /// </summary>
  public bool first {
    set {
      mte_csharpPINVOKE.std_BoolStringPair_first_set(swigCPtr, value);
    } 
    get {
      bool ret = mte_csharpPINVOKE.std_BoolStringPair_first_get(swigCPtr);
      return ret;
    } 
  }

  /// <summary>
  /// Both accessors rethrow a pending native exception after the call.
  /// </summary>
  public string second {
    set {
      mte_csharpPINVOKE.std_BoolStringPair_second_set(swigCPtr, value);
      if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      string ret = mte_csharpPINVOKE.std_BoolStringPair_second_get(swigCPtr);
      if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

}

}
