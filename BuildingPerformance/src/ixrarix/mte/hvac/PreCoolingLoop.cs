/*
 * Wraps a native PreCoolingLoop for C#. Dispose or the finalizer deletes it once when the wrapper
 * owns it, then sets the handle to zero.
 */
namespace ixrarix.mte.hvac {

using System;
using System.Runtime.InteropServices;

public class PreCoolingLoop : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal PreCoolingLoop(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(PreCoolingLoop obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~PreCoolingLoop() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  /// <summary>
  /// Both the finalizer path and the explicit path run this same locked release.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          mte_csharpPINVOKE.delete_mte_hvac_PreCoolingLoop(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

}

}
