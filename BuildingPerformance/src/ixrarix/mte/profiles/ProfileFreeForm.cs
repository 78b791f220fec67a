/*
 * Holds a pointer to a native free-form profile object and frees it on Dispose or finalization
 * when cMemoryOwn was true; no data members are exposed.
 */
namespace ixrarix.mte.profiles {

using System;
using System.Runtime.InteropServices;

public class ProfileFreeForm : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal ProfileFreeForm(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(ProfileFreeForm obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ProfileFreeForm() {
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
          mte_csharpPINVOKE.delete_mte_profiles_ProfileFreeForm(swigCPtr);
        }
        // The handle is zeroed even when this wrapper does not own the object, so Dispose then
        // only detaches and leaves the native object in place.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

}

}
