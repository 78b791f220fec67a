/*
 * Manages the lifetime of a native calendar object behind a HandleRef; with no accessors, C# code
 * can only hold it, pass it on through getCPtr and dispose it.
 */
namespace ixrarix.mte.project {

using System;
using System.Runtime.InteropServices;

public class Calendar : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal Calendar(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(Calendar obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~Calendar() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  /// <summary>
  /// The disposing flag is ignored, so an explicit Dispose and the finalizer both take this same
  /// path.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          mte_csharpPINVOKE.delete_mte_project_Calendar(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

}

}
