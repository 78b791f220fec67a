/*
 * Wraps a native optional string. The public constructors create and own it, has_value and value
 * read it with strings marshalled across the native boundary, and value_or supplies a fallback.
 * Ownership, disposal and swigRelease follow the same handle rules as the other optional wrappers
 * here.
 */
namespace ixrarix.std;
using System;
using System.Runtime.InteropServices;

public class OptString : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  /// <summary>
  /// cMemoryOwn decides whether Dispose or the finalizer will delete the native object, and the
  /// public constructors always pass true.
  /// </summary>
  internal OptString(nint cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(OptString obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  internal static HandleRef swigRelease(OptString obj) {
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

  ~OptString() {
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
          mte_csharpPINVOKE.delete_std_OptString(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

    public OptString() : this(mte_csharpPINVOKE.new_std_OptString__SWIG_0(), true) {
    }

  /// <summary>
  /// The .NET string is handed to the native constructor, and any exception it records is rethrown
  /// after the wrapper exists.
  /// </summary>
  public OptString(string value) : this(mte_csharpPINVOKE.new_std_OptString__SWIG_1(value), true) {
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public OptString(OptString other) : this(mte_csharpPINVOKE.new_std_OptString__SWIG_2(OptString.getCPtr(other)), true) {
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public bool has_value() {
    return mte_csharpPINVOKE.std_OptString_has_value(swigCPtr);
  }

  public string value() {
    return mte_csharpPINVOKE.std_OptString_value(swigCPtr);
  }

  /// <summary>
  /// default_value is passed as a .NET string and the result comes back as one. Any pending native
  /// exception is rethrown before returning.
  /// </summary>
  public string value_or(string default_value) {
    string ret = mte_csharpPINVOKE.std_OptString_value_or(swigCPtr, default_value);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }
}
