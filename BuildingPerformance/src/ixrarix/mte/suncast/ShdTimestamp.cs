/*
 * Wraps a native timestamp of hour, day and month, each an int read and written through native
 * accessors with no managed checks. ShdFile's first_calc and last_calc getters return non-owning
 * instances of this type. The public constructor creates an owned instance, deleted on Dispose or
 * finalization.
 */
namespace ixrarix.mte.suncast {

using System;
using System.Runtime.InteropServices;

public class ShdTimestamp : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal ShdTimestamp(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(ShdTimestamp obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Throws for a non-owning instance, such as one read from ShdFile.first_calc, because it has no
  /// ownership to hand over.
  /// </summary>
  internal static HandleRef swigRelease(ShdTimestamp obj) {
    if (obj != null) {
      if (!obj.swigCMemOwn)
        throw new ApplicationException("Cannot release ownership as memory is not owned");
      HandleRef ptr = obj.swigCPtr;
      obj.swigCMemOwn = false;
      obj.Dispose();
      return ptr;
    } else {
      return new HandleRef(null, IntPtr.Zero);
    }
  }

  ~ShdTimestamp() {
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
          mte_csharpPINVOKE.delete_mte_suncast_ShdTimestamp(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// Any int is accepted, negatives included; no range is enforced on this side.
  /// </summary>
  public int hour {
    set {
      mte_csharpPINVOKE.mte_suncast_ShdTimestamp_hour_set(swigCPtr, value);
    } 
    get {
      int ret = mte_csharpPINVOKE.mte_suncast_ShdTimestamp_hour_get(swigCPtr);
      return ret;
    } 
  }

  public int day {
    set {
      mte_csharpPINVOKE.mte_suncast_ShdTimestamp_day_set(swigCPtr, value);
    } 
    get {
      int ret = mte_csharpPINVOKE.mte_suncast_ShdTimestamp_day_get(swigCPtr);
      return ret;
    } 
  }

  public int month {
    set {
      mte_csharpPINVOKE.mte_suncast_ShdTimestamp_month_set(swigCPtr, value);
    } 
    get {
      int ret = mte_csharpPINVOKE.mte_suncast_ShdTimestamp_month_get(swigCPtr);
      return ret;
    } 
  }

  /// <summary>
  /// Owning instance: its native timestamp is deleted when Dispose runs or, failing that, in the
  /// finalizer.
  /// </summary>
  public ShdTimestamp() : this(mte_csharpPINVOKE.new_mte_suncast_ShdTimestamp(), true) {
  }

}

}
