/*
 * Holds a native AABB in the math namespace behind a HandleRef. An owning wrapper deletes it once
 * via Dispose or the finalizer.
 */
namespace ixrarix.mte.math {

using System;
using System.Runtime.InteropServices;

public class AABB : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal AABB(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(AABB obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~AABB() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  /// <summary>
  /// The lock serializes an explicit Dispose with the finalizer, and a zeroed handle prevents a
  /// second delete.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          mte_csharpPINVOKE.delete_mte_math_AABB(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

}

}
