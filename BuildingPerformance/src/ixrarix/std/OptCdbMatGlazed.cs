/*
 * Wraps a native optional that may hold a MaterialGlazed, forwarding every operation to
 * mte_csharpPINVOKE through the handle in swigCPtr. value() and value_or() return MaterialGlazed
 * wrappers that own their native objects and delete them on Dispose or finalization. The
 * argument-taking constructors and value_or check for a pending native exception and throw it in
 * managed code.
 */
using System;
using System.Runtime.InteropServices;

namespace ixrarix.std {

[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Portability", "CA1901:PInvokeDeclarationsShouldBePortable", Justification = "From SWIG")]
public class OptCdbMatGlazed : IDisposable {
  /// <summary>
  /// Native optional address; Dispose and swigRelease both leave a zero handle here.
  /// </summary>
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal OptCdbMatGlazed(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(OptCdbMatGlazed obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Returns the pointer with ownership moved to the caller; the flag is cleared before Dispose so
  /// the native optional survives. Throws if not owned.
  /// </summary>
  internal static HandleRef swigRelease(OptCdbMatGlazed obj) {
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

  ~OptCdbMatGlazed() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    global::System.GC.SuppressFinalize(this);
  }

  /// <summary>
  /// Only an owned, non-zero handle is deleted; the handle is zeroed either way, so later calls
  /// pass a null pointer.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          mte_csharpPINVOKE.delete_std_OptCdbMatGlazed(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// Creates a new native optional owned by this wrapper.
  /// </summary>
  public OptCdbMatGlazed() : this(mte_csharpPINVOKE.new_std_OptCdbMatGlazed__SWIG_0(), true) {
  }

  /// <summary>
  /// The argument is passed by native pointer; null maps to a zero handle.
  /// </summary>
  public OptCdbMatGlazed(ixrarix.mte.cdb.MaterialGlazed value) : this(mte_csharpPINVOKE.new_std_OptCdbMatGlazed__SWIG_1(ixrarix.mte.cdb.MaterialGlazed.getCPtr(value)), true) {
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public OptCdbMatGlazed(OptCdbMatGlazed other) : this(mte_csharpPINVOKE.new_std_OptCdbMatGlazed__SWIG_2(OptCdbMatGlazed.getCPtr(other)), true) {
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Native presence test, with no exception check.
  /// </summary>
  public bool has_value() {
    return mte_csharpPINVOKE.std_OptCdbMatGlazed_has_value(swigCPtr);
  }

  /// <summary>
  /// Wraps the native result as an owner, so the caller is responsible for disposing it.
  /// </summary>
  public ixrarix.mte.cdb.MaterialGlazed value() {
    return new ixrarix.mte.cdb.MaterialGlazed(mte_csharpPINVOKE.std_OptCdbMatGlazed_value(swigCPtr), true);
  }

  /// <summary>
  /// default_value goes across by pointer; the owning result is returned only after the
  /// pending-exception check passes.
  /// </summary>
  public ixrarix.mte.cdb.MaterialGlazed value_or(ixrarix.mte.cdb.MaterialGlazed default_value) {
    ixrarix.mte.cdb.MaterialGlazed ret = new ixrarix.mte.cdb.MaterialGlazed(mte_csharpPINVOKE.std_OptCdbMatGlazed_value_or(swigCPtr, ixrarix.mte.cdb.MaterialGlazed.getCPtr(default_value)), true);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
