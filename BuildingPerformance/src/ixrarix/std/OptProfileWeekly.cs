/*
 * Manages a native optional ProfileWeekly through a handle, which is owned when a public
 * constructor creates it. Reads go through has_value, value and value_or, and the last two return
 * ProfileWeekly wrappers that own what the native calls return. Dispose and the finalizer share
 * one locked release path, and swigRelease moves ownership out to other wrapper code.
 */
namespace ixrarix.std;
using System;
using System.Runtime.InteropServices;

public class OptProfileWeekly : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal OptProfileWeekly(nint cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(OptProfileWeekly obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Transfers ownership. With the flag already false, the Dispose call zeroes the handle without
  /// deleting, and the saved handle is returned. An unowned wrapper throws, and null gives a zero
  /// handle.
  /// </summary>
  internal static HandleRef swigRelease(OptProfileWeekly obj) {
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

  ~OptProfileWeekly() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    lock(this) {
      // A zero handle means the object was already released or handed off, so nothing runs twice.
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          mte_csharpPINVOKE.delete_std_OptProfileWeekly(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

    public OptProfileWeekly() : this(mte_csharpPINVOKE.new_std_OptProfileWeekly__SWIG_0(), true) {
    }

  public OptProfileWeekly(ixrarix.mte.profiles.ProfileWeekly value) : this(mte_csharpPINVOKE.new_std_OptProfileWeekly__SWIG_1(ixrarix.mte.profiles.ProfileWeekly.getCPtr(value)), true) {
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The new object starts from other's handle, and a null other sends a zero handle.
  /// </summary>
  public OptProfileWeekly(OptProfileWeekly other) : this(mte_csharpPINVOKE.new_std_OptProfileWeekly__SWIG_2(OptProfileWeekly.getCPtr(other)), true) {
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public bool has_value() {
    return mte_csharpPINVOKE.std_OptProfileWeekly_has_value(swigCPtr);
  }

  public ixrarix.mte.profiles.ProfileWeekly value() {
    return new ixrarix.mte.profiles.ProfileWeekly(mte_csharpPINVOKE.std_OptProfileWeekly_value(swigCPtr), true);
  }

  public ixrarix.mte.profiles.ProfileWeekly value_or(ixrarix.mte.profiles.ProfileWeekly default_value) {
    // A recorded native exception surfaces only after ret is built.
    ixrarix.mte.profiles.ProfileWeekly ret = new ixrarix.mte.profiles.ProfileWeekly(mte_csharpPINVOKE.std_OptProfileWeekly_value_or(swigCPtr, ixrarix.mte.profiles.ProfileWeekly.getCPtr(default_value)), true);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}
