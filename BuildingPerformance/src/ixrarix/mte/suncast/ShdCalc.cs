/*
 * Wraps a native object holding two doubles, azimuth and altitude, and reads or writes each
 * through a mte_csharpPINVOKE call on every access, keeping no managed copy. The native pointer
 * sits in a HandleRef beside a flag saying whether this wrapper owns it. Dispose or the finalizer
 * deletes the native object only while that flag is set.
 */
using System;
using System.Runtime.InteropServices;

namespace ixrarix.mte.suncast;

public class ShdCalc : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal ShdCalc(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(ShdCalc obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Throws if the memory is not owned. Example: an owning wrapper at pointer P has its flag
  /// cleared, so Dispose only zeroes the handle, and P is returned to the new owner.
  /// </summary>
  internal static HandleRef swigRelease(ShdCalc obj) {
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

  ~ShdCalc() {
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
          mte_csharpPINVOKE.delete_mte_suncast_ShdCalc(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public double azimuth {
    set {
      mte_csharpPINVOKE.mte_suncast_ShdCalc_azimuth_set(swigCPtr, value);
    } 
    get {
      double ret = mte_csharpPINVOKE.mte_suncast_ShdCalc_azimuth_get(swigCPtr);
      return ret;
    } 
  }

  public double altitude {
    set {
      mte_csharpPINVOKE.mte_suncast_ShdCalc_altitude_set(swigCPtr, value);
    } 
    get {
      double ret = mte_csharpPINVOKE.mte_suncast_ShdCalc_altitude_get(swigCPtr);
      return ret;
    } 
  }

  /// <summary>
  /// Creates a new native object and takes ownership of it.
  /// </summary>
  public ShdCalc() : this(mte_csharpPINVOKE.new_mte_suncast_ShdCalc(), true) {
  }

}
