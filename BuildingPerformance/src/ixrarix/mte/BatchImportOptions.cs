/*
 * Holds a native BatchImportOptions object behind a HandleRef. The ownership flag set at
 * construction decides whether Dispose or the finalizer deletes the native object.
 */
namespace ixrarix.mte {

using System;
using System.Runtime.InteropServices;

public class BatchImportOptions : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal BatchImportOptions(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null wrapper maps to a zero handle, so native code receives a null pointer.
  /// </summary>
  internal static HandleRef getCPtr(BatchImportOptions obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~BatchImportOptions() {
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
          mte_csharpPINVOKE.delete_mte_BatchImportOptions(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

}

}
