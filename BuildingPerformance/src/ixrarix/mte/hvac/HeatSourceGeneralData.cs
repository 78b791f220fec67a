/*
 * Wraps a native HeatSourceGeneralData record holding a distribution loss, an oversizing factor
 * and a flag for use with domestic hot water, each read or written on the native object on every
 * access. swigCMemOwn records whether this wrapper must free the native record. Explicit Dispose,
 * the finalizer and swigRelease all pass through Dispose(bool), which deletes only owned memory.
 */
namespace ixrarix.mte.hvac {
using System;
using System.Runtime.InteropServices;

public class HeatSourceGeneralData : IDisposable {
  private HandleRef swigCPtr;
  /// <summary>
  /// Set from the constructor argument and cleared once the record is deleted or its ownership is
  /// handed away.
  /// </summary>
  protected bool swigCMemOwn;

  internal HeatSourceGeneralData(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(HeatSourceGeneralData obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// For an owned wrapper, clears the flag, disposes without deleting and returns the old handle;
  /// an unowned one throws, and null returns a zero handle.
  /// </summary>
  internal static HandleRef swigRelease(HeatSourceGeneralData obj) {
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

  /// <summary>
  /// Frees owned native memory when the object is collected without Dispose having been called.
  /// </summary>
  ~HeatSourceGeneralData() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  /// <summary>
  /// The lock and the zeroed handle keep the delete to at most one, whether it comes from Dispose
  /// or the finalizer.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          mte_csharpPINVOKE.delete_mte_hvac_HeatSourceGeneralData(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public double distribution_loss { set {
      mte_csharpPINVOKE.mte_hvac_HeatSourceGeneralData_distribution_loss_set(swigCPtr, value);
    } get {
      return mte_csharpPINVOKE.mte_hvac_HeatSourceGeneralData_distribution_loss_get(swigCPtr);
    } }

  public double oversizing_factor { set {
      mte_csharpPINVOKE.mte_hvac_HeatSourceGeneralData_oversizing_factor_set(swigCPtr, value);
    } get {
      return mte_csharpPINVOKE.mte_hvac_HeatSourceGeneralData_oversizing_factor_get(swigCPtr);
    } }

  public bool use_this_for_dhw { set {
      mte_csharpPINVOKE.mte_hvac_HeatSourceGeneralData_use_this_for_dhw_set(swigCPtr, value);
    } get {
      return mte_csharpPINVOKE.mte_hvac_HeatSourceGeneralData_use_this_for_dhw_get(swigCPtr);
    } }

  /// <summary>
  /// Allocates a native record that this wrapper owns.
  /// </summary>
  public HeatSourceGeneralData() : this(mte_csharpPINVOKE.new_mte_hvac_HeatSourceGeneralData(), true) {
  }

}

}
