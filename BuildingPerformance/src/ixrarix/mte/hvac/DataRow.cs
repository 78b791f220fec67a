/*
 * Wraps one native data row: two doubles plus a map from double to double, all reached through
 * native calls on swigCPtr. It stands alone with its own ownership flag. Dispose(), the finalizer
 * and swigRelease route into Dispose(bool), which deletes the row only while this wrapper owns it
 * and then zeroes the handle.
 */
namespace ixrarix.mte.hvac {

using System;
using System.Runtime.InteropServices;

public class DataRow : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal DataRow(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(DataRow obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  internal static HandleRef swigRelease(DataRow obj) {
    if (obj != null) {
      if (!obj.swigCMemOwn)
        throw new global::System.ApplicationException("Cannot release ownership as memory is not owned");
      HandleRef ptr = obj.swigCPtr;
      obj.swigCMemOwn = false;
      obj.Dispose();
      return ptr;
    } else {
      return new HandleRef(null, IntPtr.Zero);
    }
  }

  /// <summary>
  /// Deletes an owned row that was never disposed explicitly.
  /// </summary>
  ~DataRow() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    global::System.GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          mte_csharpPINVOKE.delete_mte_hvac_DataRow(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public double gross_total_capacity {
    set {
      mte_csharpPINVOKE.mte_hvac_DataRow_gross_total_capacity_set(swigCPtr, value);
    } 
    get {
      return mte_csharpPINVOKE.mte_hvac_DataRow_gross_total_capacity_get(swigCPtr);
    } 
  }

  public double compressor_power {
    set {
      mte_csharpPINVOKE.mte_hvac_DataRow_compressor_power_set(swigCPtr, value);
    } 
    get {
      return mte_csharpPINVOKE.mte_hvac_DataRow_compressor_power_get(swigCPtr);
    } 
  }

  /// <summary>
  /// Reading returns a map wrapper built with cMemoryOwn false, or null for a zero pointer, so
  /// disposing it never frees the native map. Assigning passes the map's handle, and null becomes a
  /// zero pointer.
  /// </summary>
  public ixrarix.std.DoubleToDoubleMap capacity_at_temp_values {
    set {
      mte_csharpPINVOKE.mte_hvac_DataRow_capacity_at_temp_values_set(swigCPtr, ixrarix.std.DoubleToDoubleMap.getCPtr(value));
    } 
    get {
      IntPtr cPtr = mte_csharpPINVOKE.mte_hvac_DataRow_capacity_at_temp_values_get(swigCPtr);
      return (cPtr == IntPtr.Zero) ? null : new ixrarix.std.DoubleToDoubleMap(cPtr, false);
    } 
  }

  public DataRow() : this(mte_csharpPINVOKE.new_mte_hvac_DataRow(), true) {
  }

}

}
