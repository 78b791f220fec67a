/*
 * Wraps a native HeatSource, a Component with a capacity-sized flag and a heat_source_type enum,
 * each passed straight to native getters and setters. Ownership follows the cMemoryOwn flag given
 * at construction, and Dispose frees the native object only while owned.
 */
namespace ixrarix.mte.hvac {
using System;
using System.Runtime.InteropServices;

public class HeatSource : Component {
  private HandleRef swigCPtr;

  /// <summary>
  /// Component receives the upcast pointer, while swigCPtr keeps the original for HeatSource calls.
  /// </summary>
  internal HeatSource(IntPtr cPtr, bool cMemoryOwn) : base(mte_csharpPINVOKE.mte_hvac_HeatSource_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(HeatSource obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// An owned wrapper's flag is cleared before disposal so the native object survives for the
  /// caller; unowned wrappers throw.
  /// </summary>
  internal static HandleRef swigRelease(HeatSource obj) {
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
  /// Zeroing the handle under the lock makes the delete happen at most once, before the base is
  /// disposed.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          mte_csharpPINVOKE.delete_mte_hvac_HeatSource(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public bool is_capacity_sized { set {
      mte_csharpPINVOKE.mte_hvac_HeatSource_is_capacity_sized_set(swigCPtr, value);
    } get {
      return mte_csharpPINVOKE.mte_hvac_HeatSource_is_capacity_sized_get(swigCPtr);
    } }

  public MteHeatSourceType heat_source_type { set {
      mte_csharpPINVOKE.mte_hvac_HeatSource_heat_source_type_set(swigCPtr, (int)value);
    } get {
      // The stored int is cast back without validation, so unnamed values can appear.
      MteHeatSourceType ret = (MteHeatSourceType)mte_csharpPINVOKE.mte_hvac_HeatSource_heat_source_type_get(swigCPtr);
      return ret;
    } }

  public HeatSource() : this(mte_csharpPINVOKE.new_mte_hvac_HeatSource(), true) {
  }

}

}
