/*
 * Holds a native storey object as an opaque handle, passed on through getCPtr and freed on Dispose
 * or finalization when cMemoryOwn is true.
 */
namespace ixrarix.mte.spatial {

using System;
using System.Runtime.InteropServices;

public class Storey : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal Storey(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(Storey obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~Storey() {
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
          // swigCMemOwn was set to false on the line above, so the delete runs at most once per
          // wrapper.
          mte_csharpPINVOKE.delete_mte_spatial_Storey(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

}

}
