/*
 * Wraps one native point of a wind power curve, pairing a wind speed with a power output as
 * doubles read and written directly in native memory. Points created with the public constructor
 * are owned by the wrapper and deleted on Dispose or finalization.
 */
namespace ixrarix {
namespace mte {
namespace renewables {

using System;
using System.Runtime.InteropServices;

public class WindPowerCurveItem : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  /// <summary>
  /// When false, the wrapper only borrows the pointer, and disposing it leaves the native point
  /// alone.
  /// </summary>
  internal WindPowerCurveItem(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(WindPowerCurveItem obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Hands the native point to a caller: the wrapper is emptied without deleting, and the original
  /// handle is returned. It throws if the point was only borrowed.
  /// </summary>
  internal static HandleRef swigRelease(WindPowerCurveItem obj) {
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

  ~WindPowerCurveItem() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  /// <summary>
  /// Clearing the flag before the delete call, under the lock, means a second Dispose finds a zero
  /// handle and skips the delete.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          mte_csharpPINVOKE.delete_mte_renewables_WindPowerCurveItem(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public double wind_speed {
    set {
      mte_csharpPINVOKE.mte_renewables_WindPowerCurveItem_wind_speed_set(swigCPtr, value);
    } 
    get {
      return mte_csharpPINVOKE.mte_renewables_WindPowerCurveItem_wind_speed_get(swigCPtr);
    } 
  }

  public double power_output {
    set {
      mte_csharpPINVOKE.mte_renewables_WindPowerCurveItem_power_output_set(swigCPtr, value);
    } 
    get {
      return mte_csharpPINVOKE.mte_renewables_WindPowerCurveItem_power_output_get(swigCPtr);
    } 
  }

  /// <summary>
  /// Allocates a new native point and claims ownership.
  /// </summary>
  public WindPowerCurveItem() : this(mte_csharpPINVOKE.new_mte_renewables_WindPowerCurveItem(), true) {
  }

}

}
}
}
