/*
 * Wraps a native optional that may hold a MaterialOpaque, with construction, the presence test and
 * value access each forwarded to mte_csharpPINVOKE through swigCPtr. The wrappers that value() and
 * value_or() return own their native objects, which are deleted when those wrappers are disposed
 * or finalized. The constructors with an argument, and value_or, rethrow an exception recorded by
 * the native call.
 */
using System;
using System.Runtime.InteropServices;

namespace ixrarix.std {

[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Portability", "CA1901:PInvokeDeclarationsShouldBePortable", Justification = "From SWIG")]
public class OptCdbMatOpaque : IDisposable {
  /// <summary>
  /// Native optional address; it is zeroed once the wrapper is disposed or released.
  /// </summary>
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal OptCdbMatOpaque(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(OptCdbMatOpaque obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Moves ownership to the caller by clearing the flag before Dispose, then returns the
  /// still-valid handle; throws ApplicationException if the memory is not owned.
  /// </summary>
  internal static HandleRef swigRelease(OptCdbMatOpaque obj) {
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

  ~OptCdbMatOpaque() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    global::System.GC.SuppressFinalize(this);
  }

  /// <summary>
  /// Deletes only when owned and non-zero, under a lock on this; a second call finds a zero handle
  /// and returns.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          mte_csharpPINVOKE.delete_std_OptCdbMatOpaque(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// Creates a new native optional owned by this wrapper.
  /// </summary>
  public OptCdbMatOpaque() : this(mte_csharpPINVOKE.new_std_OptCdbMatOpaque__SWIG_0(), true) {
  }

  /// <summary>
  /// Passes value by native pointer; a null value becomes a zero handle.
  /// </summary>
  public OptCdbMatOpaque(ixrarix.mte.cdb.MaterialOpaque value) : this(mte_csharpPINVOKE.new_std_OptCdbMatOpaque__SWIG_1(ixrarix.mte.cdb.MaterialOpaque.getCPtr(value)), true) {
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public OptCdbMatOpaque(OptCdbMatOpaque other) : this(mte_csharpPINVOKE.new_std_OptCdbMatOpaque__SWIG_2(OptCdbMatOpaque.getCPtr(other)), true) {
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Reports whether the native optional holds a value; no exception check follows.
  /// </summary>
  public bool has_value() {
    return mte_csharpPINVOKE.std_OptCdbMatOpaque_has_value(swigCPtr);
  }

  /// <summary>
  /// The returned wrapper owns its native object; dispose it to free that object without waiting
  /// for finalization.
  /// </summary>
  public ixrarix.mte.cdb.MaterialOpaque value() {
    return new ixrarix.mte.cdb.MaterialOpaque(mte_csharpPINVOKE.std_OptCdbMatOpaque_value(swigCPtr), true);
  }

  /// <summary>
  /// default_value crosses by pointer; the result owns its native object, and any pending native
  /// exception is thrown before it is returned.
  /// </summary>
  public ixrarix.mte.cdb.MaterialOpaque value_or(ixrarix.mte.cdb.MaterialOpaque default_value) {
    ixrarix.mte.cdb.MaterialOpaque ret = new ixrarix.mte.cdb.MaterialOpaque(mte_csharpPINVOKE.std_OptCdbMatOpaque_value_or(swigCPtr, ixrarix.mte.cdb.MaterialOpaque.getCPtr(default_value)), true);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
