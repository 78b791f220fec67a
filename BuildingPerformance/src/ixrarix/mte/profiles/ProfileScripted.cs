/*
 * Wraps a native scripted-profile object as a disposable handle with no exposed members; only the
 * constructors, getCPtr and disposal touch the pointer.
 */
namespace ixrarix.mte.profiles {

using System;
using System.Runtime.InteropServices;

public class ProfileScripted : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal ProfileScripted(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null wrapper maps to a zero handle, so callers can pass null where the native side expects a
  /// pointer.
  /// </summary>
  internal static HandleRef getCPtr(ProfileScripted obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ProfileScripted() {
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
          mte_csharpPINVOKE.delete_mte_profiles_ProfileScripted(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

}

}
