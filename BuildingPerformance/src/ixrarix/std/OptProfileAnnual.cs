/*
 * Holds a native optional ProfileAnnual behind a handle. The public constructors create the native
 * object and own it. value and value_or return new ProfileAnnual wrappers that own the native
 * objects handed back. Dispose or the finalizer deletes this object only while it is owned, and
 * swigRelease passes the handle out together with its ownership.
 */
namespace ixrarix.std;
using System;
using System.Runtime.InteropServices;

public class OptProfileAnnual : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal OptProfileAnnual(nint cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(OptProfileAnnual obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// The flag is cleared before Dispose, so Dispose only zeroes the handle and skips the native
  /// delete, and the caller gets the original handle. Releasing a wrapper that owns nothing throws,
  /// and null yields a zero handle.
  /// </summary>
  internal static HandleRef swigRelease(OptProfileAnnual obj) {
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

  ~OptProfileAnnual() {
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
          mte_csharpPINVOKE.delete_std_OptProfileAnnual(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

    public OptProfileAnnual() : this(mte_csharpPINVOKE.new_std_OptProfileAnnual__SWIG_0(), true) {
    }

  /// <summary>
  /// Any exception the native constructor recorded is rethrown here, after the wrapper has already
  /// been built.
  /// </summary>
  public OptProfileAnnual(ixrarix.mte.profiles.ProfileAnnual value) : this(mte_csharpPINVOKE.new_std_OptProfileAnnual__SWIG_1(ixrarix.mte.profiles.ProfileAnnual.getCPtr(value)), true) {
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public OptProfileAnnual(OptProfileAnnual other) : this(mte_csharpPINVOKE.new_std_OptProfileAnnual__SWIG_2(OptProfileAnnual.getCPtr(other)), true) {
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public bool has_value() {
    return mte_csharpPINVOKE.std_OptProfileAnnual_has_value(swigCPtr);
  }

  public ixrarix.mte.profiles.ProfileAnnual value() {
    // The result is created with ownership true, so disposing it deletes the object it points to.
    return new ixrarix.mte.profiles.ProfileAnnual(mte_csharpPINVOKE.std_OptProfileAnnual_value(swigCPtr), true);
  }

  public ixrarix.mte.profiles.ProfileAnnual value_or(ixrarix.mte.profiles.ProfileAnnual default_value) {
    ixrarix.mte.profiles.ProfileAnnual ret = new ixrarix.mte.profiles.ProfileAnnual(mte_csharpPINVOKE.std_OptProfileAnnual_value_or(swigCPtr, ixrarix.mte.profiles.ProfileAnnual.getCPtr(default_value)), true);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }
}
