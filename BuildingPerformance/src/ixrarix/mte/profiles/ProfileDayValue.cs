/*
 * Wraps one native day-value record so C# code can read and write its value and time_of_day
 * doubles. Each accessor passes the held handle to mte_csharpPINVOKE. Dispose deletes the native
 * object only when this wrapper owns it.
 */
namespace ixrarix.mte.profiles {

using System;
using System.Runtime.InteropServices;

public class ProfileDayValue : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal ProfileDayValue(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    // HandleRef ties the pointer to this wrapper, which keeps the wrapper from being collected
    // while a native call that received the handle is still running.
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(ProfileDayValue obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ProfileDayValue() {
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
          // Ownership is cleared before the delete call, so a repeated Dispose, whether from the
          // finalizer or from another thread waiting on the lock, cannot delete the same object
          // twice.
          mte_csharpPINVOKE.delete_mte_profiles_ProfileDayValue(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public double value {
    set {
      mte_csharpPINVOKE.mte_profiles_ProfileDayValue_value_set(swigCPtr, value);
    } 
    get {
      double ret = mte_csharpPINVOKE.mte_profiles_ProfileDayValue_value_get(swigCPtr);
      return ret;
    } 
  }

  public double time_of_day {
    set {
      mte_csharpPINVOKE.mte_profiles_ProfileDayValue_time_of_day_set(swigCPtr, value);
    } 
    get {
      double ret = mte_csharpPINVOKE.mte_profiles_ProfileDayValue_time_of_day_get(swigCPtr);
      return ret;
    } 
  }

  public ProfileDayValue() : this(mte_csharpPINVOKE.new_mte_profiles_ProfileDayValue(), true) {
  }

}

}
