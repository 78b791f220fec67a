/*
 * Wraps a native weekly profile whose daily_profiles string list is read and written through
 * mte_csharpPINVOKE. The public constructor creates and owns a new native object, while the
 * internal one adopts an existing pointer with the ownership flag it is given.
 */
namespace ixrarix.mte.profiles {

using System;
using System.Runtime.InteropServices;

public class ProfileWeekly : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal ProfileWeekly(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(ProfileWeekly obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ProfileWeekly() {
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
          mte_csharpPINVOKE.delete_mte_profiles_ProfileWeekly(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public ixrarix.std.StringVector daily_profiles {
    set {
      // getCPtr turns a null value into a zero handle, so assigning null sends a null pointer to
      // the native setter.
      mte_csharpPINVOKE.mte_profiles_ProfileWeekly_daily_profiles_set(swigCPtr, ixrarix.std.StringVector.getCPtr(value));
    } 
    get {
      IntPtr cPtr = mte_csharpPINVOKE.mte_profiles_ProfileWeekly_daily_profiles_get(swigCPtr);
      // The returned StringVector is built with cMemoryOwn false, so disposing it deletes nothing;
      // a zero pointer from the native getter yields null instead of a wrapper.
      ixrarix.std.StringVector ret = (cPtr == IntPtr.Zero) ? null : new ixrarix.std.StringVector(cPtr, false);
      return ret;
    } 
  }

  public ProfileWeekly() : this(mte_csharpPINVOKE.new_mte_profiles_ProfileWeekly(), true) {
  }

}

}
