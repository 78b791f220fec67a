/*
 * Manages a native shade object through a HandleRef, exposing no fields; disposal deletes the
 * object only when this wrapper owns it.
 */
namespace ixrarix.mte.spatial {

using System;
using System.Runtime.InteropServices;

public class Shade : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal Shade(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A disposed wrapper also yields a zero handle here, because Dispose resets swigCPtr.
  /// </summary>
  internal static HandleRef getCPtr(Shade obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~Shade() {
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
          mte_csharpPINVOKE.delete_mte_spatial_Shade(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

}

}
