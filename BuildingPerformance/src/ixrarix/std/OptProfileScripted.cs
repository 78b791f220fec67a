/*
 * Wraps a native optional ProfileScripted. The public constructors create it with ownership,
 * has_value reports whether it holds a value, and value and value_or produce owning
 * ProfileScripted wrappers. Disposal deletes the native object when it is owned and otherwise just
 * drops the handle. swigRelease hands the handle and its ownership to a caller.
 */
namespace ixrarix.std;
using System;
using System.Runtime.InteropServices;

public class OptProfileScripted : IDisposable {
  private HandleRef swigCPtr;
  /// <summary>
  /// True while this wrapper is responsible for deleting the native object; swigRelease and Dispose
  /// set it to false.
  /// </summary>
  protected bool swigCMemOwn;

  internal OptProfileScripted(nint cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(OptProfileScripted obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  internal static HandleRef swigRelease(OptProfileScripted obj) {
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
  /// Runs only when Dispose() was never called, since Dispose() suppresses finalization after
  /// releasing.
  /// </summary>
  ~OptProfileScripted() {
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
          mte_csharpPINVOKE.delete_std_OptProfileScripted(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

    public OptProfileScripted() : this(mte_csharpPINVOKE.new_std_OptProfileScripted__SWIG_0(), true) {
    }

  /// <summary>
  /// The ProfileScripted is passed by handle, so a null argument sends a zero handle. Any recorded
  /// native exception is rethrown after construction.
  /// </summary>
  public OptProfileScripted(ixrarix.mte.profiles.ProfileScripted value) : this(mte_csharpPINVOKE.new_std_OptProfileScripted__SWIG_1(ixrarix.mte.profiles.ProfileScripted.getCPtr(value)), true) {
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public OptProfileScripted(OptProfileScripted other) : this(mte_csharpPINVOKE.new_std_OptProfileScripted__SWIG_2(OptProfileScripted.getCPtr(other)), true) {
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public bool has_value() {
    return mte_csharpPINVOKE.std_OptProfileScripted_has_value(swigCPtr);
  }

  public ixrarix.mte.profiles.ProfileScripted value() {
    // Ownership true hands the returned object to the new wrapper, which the caller should
    // dispose.
    return new ixrarix.mte.profiles.ProfileScripted(mte_csharpPINVOKE.std_OptProfileScripted_value(swigCPtr), true);
  }

  public ixrarix.mte.profiles.ProfileScripted value_or(ixrarix.mte.profiles.ProfileScripted default_value) {
    ixrarix.mte.profiles.ProfileScripted ret = new ixrarix.mte.profiles.ProfileScripted(mte_csharpPINVOKE.std_OptProfileScripted_value_or(swigCPtr, ixrarix.mte.profiles.ProfileScripted.getCPtr(default_value)), true);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }
}
