/*
 * Gives a disposable handle to a native ThermalStorageLoop. Owned native memory is deleted a
 * single time through Dispose or the finalizer.
 */
namespace ixrarix.mte.hvac {

using System;
using System.Runtime.InteropServices;

public class ThermalStorageLoop : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal ThermalStorageLoop(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(ThermalStorageLoop obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ThermalStorageLoop() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  /// <summary>
  /// A non-owning wrapper skips the delete but still zeroes its handle, so it cannot be used
  /// afterward.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          mte_csharpPINVOKE.delete_mte_hvac_ThermalStorageLoop(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

}

}
