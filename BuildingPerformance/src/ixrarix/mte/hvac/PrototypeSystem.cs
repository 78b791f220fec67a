/*
 * Gives a disposable handle to a native PrototypeSystem object. If this wrapper was created as
 * owner, the native memory is deleted once by Dispose or the finalizer.
 */
namespace ixrarix.mte.hvac {

using System;
using System.Runtime.InteropServices;

public class PrototypeSystem : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal PrototypeSystem(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Returns a zero handle for null, so a missing object reaches native code as a null pointer.
  /// </summary>
  internal static HandleRef getCPtr(PrototypeSystem obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~PrototypeSystem() {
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
          mte_csharpPINVOKE.delete_mte_hvac_PrototypeSystem(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

}

}
