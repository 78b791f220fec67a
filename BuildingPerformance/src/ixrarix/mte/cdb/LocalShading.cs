/*
 * Exposes a native local shading geometry record to managed code as an IDisposable wrapper. Its
 * properties are thin passthroughs to mte_csharpPINVOKE accessors, with no managed copy of any
 * value. Lifetime depends on an ownership flag set at construction: owned records are deleted on
 * Dispose or finalization, while borrowed ones are only detached. Every property is a double or an
 * int-backed enum, so none checks for pending native exceptions.
 */
namespace ixrarix.mte.cdb {

using System;
using System.Runtime.InteropServices;

public class LocalShading : IDisposable {
  /// <summary>
  /// Handle to the native record; it becomes zero after Dispose.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// Set when this wrapper is responsible for deleting the record.
  /// </summary>
  protected bool swigCMemOwn;

  internal LocalShading(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(LocalShading obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Hands ownership to the caller's native code: the flag is cleared first so Dispose zeroes the
  /// handle without deleting, and the old handle is returned. It throws if this wrapper never owned
  /// the record.
  /// </summary>
  internal static HandleRef swigRelease(LocalShading obj) {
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
  /// Reaches the same delete path as Dispose when an owner was never disposed.
  /// </summary>
  ~LocalShading() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    // Zeroing the handle after the first pass makes later calls skip the block.
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          mte_csharpPINVOKE.delete_mte_cdb_LocalShading(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// Passed as int; out-of-range native values become unnamed enum values.
  /// </summary>
  public LocalShadingDeviceType device_code {
    set {
      mte_csharpPINVOKE.mte_cdb_LocalShading_device_code_set(swigCPtr, (int)value);
    } 
    get {
      LocalShadingDeviceType ret = (LocalShadingDeviceType)mte_csharpPINVOKE.mte_cdb_LocalShading_device_code_get(swigCPtr);
      return ret;
    } 
  }

  /// <summary>
  /// Window and device dimensions are stored exactly as given, with no validation or unit
  /// conversion in this wrapper.
  /// </summary>
  public double window_width {
    set {
      mte_csharpPINVOKE.mte_cdb_LocalShading_window_width_set(swigCPtr, value);
    } 
    get {
      double ret = mte_csharpPINVOKE.mte_cdb_LocalShading_window_width_get(swigCPtr);
      return ret;
    } 
  }

  public double window_height {
    set {
      mte_csharpPINVOKE.mte_cdb_LocalShading_window_height_set(swigCPtr, value);
    } 
    get {
      double ret = mte_csharpPINVOKE.mte_cdb_LocalShading_window_height_get(swigCPtr);
      return ret;
    } 
  }

  public double projection_overhang {
    set {
      mte_csharpPINVOKE.mte_cdb_LocalShading_projection_overhang_set(swigCPtr, value);
    } 
    get {
      double ret = mte_csharpPINVOKE.mte_cdb_LocalShading_projection_overhang_get(swigCPtr);
      return ret;
    } 
  }

  public double projection_offset {
    set {
      mte_csharpPINVOKE.mte_cdb_LocalShading_projection_offset_set(swigCPtr, value);
    } 
    get {
      double ret = mte_csharpPINVOKE.mte_cdb_LocalShading_projection_offset_get(swigCPtr);
      return ret;
    } 
  }

  public double left_fin_projection {
    set {
      mte_csharpPINVOKE.mte_cdb_LocalShading_left_fin_projection_set(swigCPtr, value);
    } 
    get {
      double ret = mte_csharpPINVOKE.mte_cdb_LocalShading_left_fin_projection_get(swigCPtr);
      return ret;
    } 
  }

  public double left_fin_offset {
    set {
      mte_csharpPINVOKE.mte_cdb_LocalShading_left_fin_offset_set(swigCPtr, value);
    } 
    get {
      double ret = mte_csharpPINVOKE.mte_cdb_LocalShading_left_fin_offset_get(swigCPtr);
      return ret;
    } 
  }

  public double right_fin_projection {
    set {
      mte_csharpPINVOKE.mte_cdb_LocalShading_right_fin_projection_set(swigCPtr, value);
    } 
    get {
      double ret = mte_csharpPINVOKE.mte_cdb_LocalShading_right_fin_projection_get(swigCPtr);
      return ret;
    } 
  }

  public double right_fin_offset {
    set {
      mte_csharpPINVOKE.mte_cdb_LocalShading_right_fin_offset_set(swigCPtr, value);
    } 
    get {
      double ret = mte_csharpPINVOKE.mte_cdb_LocalShading_right_fin_offset_get(swigCPtr);
      return ret;
    } 
  }

  public double balcony_height {
    set {
      mte_csharpPINVOKE.mte_cdb_LocalShading_balcony_height_set(swigCPtr, value);
    } 
    get {
      double ret = mte_csharpPINVOKE.mte_cdb_LocalShading_balcony_height_get(swigCPtr);
      return ret;
    } 
  }

  public double balcony_depth {
    set {
      mte_csharpPINVOKE.mte_cdb_LocalShading_balcony_depth_set(swigCPtr, value);
    } 
    get {
      double ret = mte_csharpPINVOKE.mte_cdb_LocalShading_balcony_depth_get(swigCPtr);
      return ret;
    } 
  }

  /// <summary>
  /// Second int-backed enum field, and values outside OverhangType are not rejected here.
  /// </summary>
  public OverhangType overhang_type {
    set {
      mte_csharpPINVOKE.mte_cdb_LocalShading_overhang_type_set(swigCPtr, (int)value);
    } 
    get {
      OverhangType ret = (OverhangType)mte_csharpPINVOKE.mte_cdb_LocalShading_overhang_type_get(swigCPtr);
      return ret;
    } 
  }

  public double depth_h {
    set {
      mte_csharpPINVOKE.mte_cdb_LocalShading_depth_h_set(swigCPtr, value);
    } 
    get {
      double ret = mte_csharpPINVOKE.mte_cdb_LocalShading_depth_h_get(swigCPtr);
      return ret;
    } 
  }

  /// <summary>
  /// Allocates and owns a fresh native record.
  /// </summary>
  public LocalShading() : this(mte_csharpPINVOKE.new_mte_cdb_LocalShading(), true) {
  }

}

}
