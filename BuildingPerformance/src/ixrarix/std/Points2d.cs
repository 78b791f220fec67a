/*
 * Keeps a native object's pointer plus an ownership flag. Dispose, or the finalizer if Dispose was
 * never called, releases the native object once and leaves a zero handle.
 */
namespace ixrarix.std {

using System;
using System.Runtime.InteropServices;

public class Points2d : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal Points2d(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(Points2d obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~Points2d() {
    Dispose(false);
  }

  /// <summary>
  /// SuppressFinalize stops the finalizer from repeating the cleanup already done here.
  /// </summary>
  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          mte_csharpPINVOKE.delete_std_Points2d(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

}

}
