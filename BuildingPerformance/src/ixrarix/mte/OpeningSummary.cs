/*
 * Wraps a native OpeningSummary pointer. Owned memory is released once through Dispose or the
 * finalizer, and a non-owning wrapper only drops its handle.
 */
namespace ixrarix.mte {

using System;
using System.Runtime.InteropServices;

public class OpeningSummary : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal OpeningSummary(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null wrapper becomes a zero handle, which native code sees as a null pointer.
  /// </summary>
  internal static HandleRef getCPtr(OpeningSummary obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~OpeningSummary() {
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
          mte_csharpPINVOKE.delete_mte_OpeningSummary(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

}

}
