/*
 * Wraps a native RoomAirflows object in a disposable handle. The constructor's ownership flag
 * decides whether Dispose or the finalizer frees the native memory, once.
 */
namespace ixrarix.mte.hvac {

using System;
using System.Runtime.InteropServices;

public class RoomAirflows : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal RoomAirflows(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null wrapper yields a zero handle that native code reads as a null pointer.
  /// </summary>
  internal static HandleRef getCPtr(RoomAirflows obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~RoomAirflows() {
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
          mte_csharpPINVOKE.delete_mte_hvac_RoomAirflows(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

}

}
