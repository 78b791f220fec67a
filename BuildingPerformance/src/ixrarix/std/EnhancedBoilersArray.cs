/*
 * Wraps a native object held by pointer. Whether disposal deletes it depends on the ownership flag
 * set at construction.
 */
namespace ixrarix.std {

using System;
using System.Runtime.InteropServices;

public class EnhancedBoilersArray : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal EnhancedBoilersArray(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(EnhancedBoilersArray obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~EnhancedBoilersArray() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    // Locking on the wrapper serializes an explicit Dispose with the finalizer. The flag is
    // cleared before deleting, so the delete runs at most once.
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          mte_csharpPINVOKE.delete_std_EnhancedBoilersArray(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

}

}
