/*
 * Wraps a native optional that may hold a ConstructionGlazed, forwarding construction, the
 * presence test and value access to mte_csharpPINVOKE through swigCPtr. value() and value_or()
 * wrap their results with ownership set, so each returned ConstructionGlazed deletes its native
 * object when disposed or finalized. The constructors that take an argument, and value_or, check
 * for a pending native exception and throw it in managed code.
 */
using System;
using System.Runtime.InteropServices;

namespace ixrarix.std {

[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Portability", "CA1901:PInvokeDeclarationsShouldBePortable", Justification = "From SWIG")]
public class OptCdbConGlazed : IDisposable {
  /// <summary>
  /// Native optional address; it becomes a zero handle after Dispose or swigRelease.
  /// </summary>
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal OptCdbConGlazed(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(OptCdbConGlazed obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Clears ownership before disposing, so Dispose only zeroes the handle and the caller receives a
  /// live pointer; throws if this wrapper never owned it.
  /// </summary>
  internal static HandleRef swigRelease(OptCdbConGlazed obj) {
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

  ~OptCdbConGlazed() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    global::System.GC.SuppressFinalize(this);
  }

  /// <summary>
  /// Deletes the native optional only when the handle is non-zero and owned; repeated calls do
  /// nothing once the handle is zero.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          mte_csharpPINVOKE.delete_std_OptCdbConGlazed(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// Creates a new native optional owned by this wrapper.
  /// </summary>
  public OptCdbConGlazed() : this(mte_csharpPINVOKE.new_std_OptCdbConGlazed__SWIG_0(), true) {
  }

  /// <summary>
  /// Passes value by native pointer; a null value arrives as a zero handle.
  /// </summary>
  public OptCdbConGlazed(ixrarix.mte.cdb.ConstructionGlazed value) : this(mte_csharpPINVOKE.new_std_OptCdbConGlazed__SWIG_1(ixrarix.mte.cdb.ConstructionGlazed.getCPtr(value)), true) {
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public OptCdbConGlazed(OptCdbConGlazed other) : this(mte_csharpPINVOKE.new_std_OptCdbConGlazed__SWIG_2(OptCdbConGlazed.getCPtr(other)), true) {
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Native presence test, with no pending-exception check.
  /// </summary>
  public bool has_value() {
    return mte_csharpPINVOKE.std_OptCdbConGlazed_has_value(swigCPtr);
  }

  /// <summary>
  /// The result is created with ownership true, so the caller should dispose it to free its native
  /// object promptly.
  /// </summary>
  public ixrarix.mte.cdb.ConstructionGlazed value() {
    return new ixrarix.mte.cdb.ConstructionGlazed(mte_csharpPINVOKE.std_OptCdbConGlazed_value(swigCPtr), true);
  }

  /// <summary>
  /// default_value is passed by pointer and the returned wrapper owns its native object; a pending
  /// native exception is thrown before the result is returned.
  /// </summary>
  public ixrarix.mte.cdb.ConstructionGlazed value_or(ixrarix.mte.cdb.ConstructionGlazed default_value) {
    ixrarix.mte.cdb.ConstructionGlazed ret = new ixrarix.mte.cdb.ConstructionGlazed(mte_csharpPINVOKE.std_OptCdbConGlazed_value_or(swigCPtr, ixrarix.mte.cdb.ConstructionGlazed.getCPtr(default_value)), true);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
