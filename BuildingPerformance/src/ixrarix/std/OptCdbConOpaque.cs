/*
 * Wraps a native optional that may hold a ConstructionOpaque, forwarding construction, the
 * presence test and value access to mte_csharpPINVOKE through swigCPtr. The wrappers returned by
 * value() and value_or() are created as owners, so disposing or finalizing each one deletes its
 * native object. The constructors with an argument, and value_or, turn an exception recorded by
 * the native call into a managed throw.
 */
using System;
using System.Runtime.InteropServices;

namespace ixrarix.std {

[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Portability", "CA1901:PInvokeDeclarationsShouldBePortable", Justification = "From SWIG")]
public class OptCdbConOpaque : IDisposable {
  /// <summary>
  /// Native optional address, replaced by a zero handle once this wrapper is disposed or released.
  /// </summary>
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal OptCdbConOpaque(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(OptCdbConOpaque obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Hands the native pointer to the caller: ownership is cleared first so the following Dispose
  /// does not delete it. Throws ApplicationException if the memory is not owned.
  /// </summary>
  internal static HandleRef swigRelease(OptCdbConOpaque obj) {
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

  ~OptCdbConOpaque() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    global::System.GC.SuppressFinalize(this);
  }

  /// <summary>
  /// Locks on this, deletes only an owned non-zero handle, then zeroes the handle so a second call
  /// is a no-op.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          mte_csharpPINVOKE.delete_std_OptCdbConOpaque(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// Creates a new native optional owned by this wrapper.
  /// </summary>
  public OptCdbConOpaque() : this(mte_csharpPINVOKE.new_std_OptCdbConOpaque__SWIG_0(), true) {
  }

  /// <summary>
  /// value crosses by native pointer; null becomes a zero handle.
  /// </summary>
  public OptCdbConOpaque(ixrarix.mte.cdb.ConstructionOpaque value) : this(mte_csharpPINVOKE.new_std_OptCdbConOpaque__SWIG_1(ixrarix.mte.cdb.ConstructionOpaque.getCPtr(value)), true) {
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Builds a native copy of other, with null passed as a zero handle.
  /// </summary>
  public OptCdbConOpaque(OptCdbConOpaque other) : this(mte_csharpPINVOKE.new_std_OptCdbConOpaque__SWIG_2(OptCdbConOpaque.getCPtr(other)), true) {
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public bool has_value() {
    return mte_csharpPINVOKE.std_OptCdbConOpaque_has_value(swigCPtr);
  }

  /// <summary>
  /// Returns an owning wrapper; no pending-exception check follows this call.
  /// </summary>
  public ixrarix.mte.cdb.ConstructionOpaque value() {
    return new ixrarix.mte.cdb.ConstructionOpaque(mte_csharpPINVOKE.std_OptCdbConOpaque_value(swigCPtr), true);
  }

  /// <summary>
  /// Falls back to default_value, passed by pointer; the result owns its native object and any
  /// pending native exception is thrown first.
  /// </summary>
  public ixrarix.mte.cdb.ConstructionOpaque value_or(ixrarix.mte.cdb.ConstructionOpaque default_value) {
    ixrarix.mte.cdb.ConstructionOpaque ret = new ixrarix.mte.cdb.ConstructionOpaque(mte_csharpPINVOKE.std_OptCdbConOpaque_value_or(swigCPtr, ixrarix.mte.cdb.ConstructionOpaque.getCPtr(default_value)), true);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
