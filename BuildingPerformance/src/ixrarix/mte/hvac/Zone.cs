/*
 * Wraps a native Zone object. The constructor's ownership flag decides whether Dispose or the
 * finalizer deletes it, once.
 */
namespace ixrarix.mte.hvac {

using System;
using System.Runtime.InteropServices;

public class Zone : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  /// <summary>
  /// HandleRef links the pointer to this wrapper so it stays reachable during native calls.
  /// </summary>
  internal Zone(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(Zone obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~Zone() {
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
          mte_csharpPINVOKE.delete_mte_hvac_Zone(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

}

}
