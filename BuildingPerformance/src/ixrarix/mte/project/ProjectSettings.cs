/*
 * Holds a native project-settings object behind a disposable handle with no exposed members;
 * getCPtr hands the pointer to other wrappers, and Dispose deletes it only when owned.
 */
namespace ixrarix.mte.project {

using System;
using System.Runtime.InteropServices;

public class ProjectSettings : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  /// <summary>
  /// The internal constructor adopts a pointer that already exists; with cMemoryOwn false,
  /// disposing this wrapper leaves the native object untouched.
  /// </summary>
  internal ProjectSettings(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(ProjectSettings obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ProjectSettings() {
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
          mte_csharpPINVOKE.delete_mte_project_ProjectSettings(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

}

}
