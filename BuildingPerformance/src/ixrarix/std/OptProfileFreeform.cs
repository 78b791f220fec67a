/*
 * Keeps a handle to a native optional ProfileFreeForm and manages its lifetime. The public
 * constructors build the native object and mark it owned, has_value, value and value_or query it,
 * and disposal deletes it only while owned. Values read out come back as new ProfileFreeForm
 * wrappers, each owning the pointer it receives.
 */
namespace ixrarix.std;
using System;
using System.Runtime.InteropServices;

public class OptProfileFreeform : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal OptProfileFreeform(nint cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Null maps to a zero handle, so a null wrapper can be passed to the native side without a check
  /// of its own.
  /// </summary>
  internal static HandleRef getCPtr(OptProfileFreeform obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  internal static HandleRef swigRelease(OptProfileFreeform obj) {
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

  ~OptProfileFreeform() {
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
          // The flag is cleared under the lock before the delete, so a racing Dispose and
          // finalizer cannot both reach the delete.
          swigCMemOwn = false;
          mte_csharpPINVOKE.delete_std_OptProfileFreeform(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

    public OptProfileFreeform() : this(mte_csharpPINVOKE.new_std_OptProfileFreeform__SWIG_0(), true) {
    }

  public OptProfileFreeform(ixrarix.mte.profiles.ProfileFreeForm value) : this(mte_csharpPINVOKE.new_std_OptProfileFreeform__SWIG_1(ixrarix.mte.profiles.ProfileFreeForm.getCPtr(value)), true) {
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Builds a new native object from other's handle, and the new wrapper takes ownership of it.
  /// </summary>
  public OptProfileFreeform(OptProfileFreeform other) : this(mte_csharpPINVOKE.new_std_OptProfileFreeform__SWIG_2(OptProfileFreeform.getCPtr(other)), true) {
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public bool has_value() {
    return mte_csharpPINVOKE.std_OptProfileFreeform_has_value(swigCPtr);
  }

  public ixrarix.mte.profiles.ProfileFreeForm value() {
    return new ixrarix.mte.profiles.ProfileFreeForm(mte_csharpPINVOKE.std_OptProfileFreeform_value(swigCPtr), true);
  }

  public ixrarix.mte.profiles.ProfileFreeForm value_or(ixrarix.mte.profiles.ProfileFreeForm default_value) {
    // default_value crosses by handle, and a pending native exception is rethrown only after the
    // owning result wrapper exists.
    ixrarix.mte.profiles.ProfileFreeForm ret = new ixrarix.mte.profiles.ProfileFreeForm(mte_csharpPINVOKE.std_OptProfileFreeform_value_or(swigCPtr, ixrarix.mte.profiles.ProfileFreeForm.getCPtr(default_value)), true);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }
}
