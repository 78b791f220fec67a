/*
 * Wraps a native optional Join behind a handle. The public constructors create the native object
 * and own it, and has_value, value and value_or read it. Dispose or the finalizer deletes it, but
 * only while it is owned. swigRelease lets other wrappers take the handle together with its
 * ownership.
 */
namespace ixrarix.std;
using System;
using System.Runtime.InteropServices;

public class OptFilterConnection : IDisposable {
  /// <summary>
  /// HandleRef keeps this wrapper, and so its finalizer, from being collected while a native call
  /// using the pointer is still running.
  /// </summary>
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal OptFilterConnection(nint cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(OptFilterConnection obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  internal static HandleRef swigRelease(OptFilterConnection obj) {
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

  ~OptFilterConnection() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  /// <summary>
  /// Zeroing the handle makes any later call do nothing, including a finalizer run; the disposing
  /// flag is not consulted.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          mte_csharpPINVOKE.delete_std_OptFilterConnection(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

    public OptFilterConnection() : this(mte_csharpPINVOKE.new_std_OptFilterConnection__SWIG_0(), true) {
    }

  /// <summary>
  /// The Join is handed to the native constructor as its underlying int value.
  /// </summary>
  public OptFilterConnection(ixrarix.mte.json_rules.Join value) : this(mte_csharpPINVOKE.new_std_OptFilterConnection__SWIG_1((int)value), true) {
  }

  public OptFilterConnection(OptFilterConnection other) : this(mte_csharpPINVOKE.new_std_OptFilterConnection__SWIG_2(OptFilterConnection.getCPtr(other)), true) {
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public bool has_value() {
    return mte_csharpPINVOKE.std_OptFilterConnection_has_value(swigCPtr);
  }

  public ixrarix.mte.json_rules.Join value() {
    return (ixrarix.mte.json_rules.Join)mte_csharpPINVOKE.std_OptFilterConnection_value(swigCPtr);
  }

  public ixrarix.mte.json_rules.Join value_or(ixrarix.mte.json_rules.Join default_value) {
    // The default crosses as its int value, and the returned int is cast back to Join.
    return (ixrarix.mte.json_rules.Join)mte_csharpPINVOKE.std_OptFilterConnection_value_or(swigCPtr, (int)default_value);
  }
}
