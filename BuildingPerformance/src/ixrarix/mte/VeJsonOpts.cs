/*
 * Holds a native VeJsonOpts object behind a HandleRef. The ownership flag decides whether Dispose
 * or the finalizer deletes it, at most once.
 */
namespace ixrarix.mte {

using System;
using System.Runtime.InteropServices;

public class VeJsonOpts : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal VeJsonOpts(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(VeJsonOpts obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~VeJsonOpts() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  /// <summary>
  /// After the first call the handle is zero, so later calls and the finalizer do nothing.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          mte_csharpPINVOKE.delete_mte_VeJsonOpts(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

}

}
