/*
 * Wraps a native pump data object for a chilled water loop and builds on LoopPumpData the way
 * ChilledWaterLoop builds on Component. The base receives the upcast pointer, and this class keeps
 * its own handle for its native calls. Dispose deletes through this type when the object is owned
 * and then calls the base Dispose. Two flags and a pump object are exposed, and each is read or
 * written through the native object on every access.
 */
namespace ixrarix.mte.hvac {
using System;
using System.Runtime.InteropServices;

public class ChilledWaterLoopPumpData : LoopPumpData {
  private HandleRef swigCPtr;

  /// <summary>
  /// The ownership flag used in Dispose is the one inherited from the base and set through this
  /// constructor chain.
  /// </summary>
  internal ChilledWaterLoopPumpData(IntPtr cPtr, bool cMemoryOwn) : base(mte_csharpPINVOKE.mte_hvac_ChilledWaterLoopPumpData_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(ChilledWaterLoopPumpData obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  internal static HandleRef swigRelease(ChilledWaterLoopPumpData obj) {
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
  /// The inherited flag is cleared before the delete, so a repeated call, or the base's own
  /// Dispose, finds it false.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          mte_csharpPINVOKE.delete_mte_hvac_ChilledWaterLoopPumpData(swigCPtr);
        }
        // With the handle zeroed, later calls skip the native delete.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public bool is_thermal_storage_used { set { mte_csharpPINVOKE.mte_hvac_ChilledWaterLoopPumpData_is_thermal_storage_used_set(swigCPtr, value); } get { return mte_csharpPINVOKE.mte_hvac_ChilledWaterLoopPumpData_is_thermal_storage_used_get(swigCPtr); } }
  public bool dedicated_pumps_used { set { mte_csharpPINVOKE.mte_hvac_ChilledWaterLoopPumpData_dedicated_pumps_used_set(swigCPtr, value); } get { return mte_csharpPINVOKE.mte_hvac_ChilledWaterLoopPumpData_dedicated_pumps_used_get(swigCPtr); } }
  /// <summary>
  /// Returns null when the native getter gives a zero pointer. Otherwise it returns a new
  /// PumpComponent wrapper built with ownership false.
  /// </summary>
  public PumpComponent thermal_storage_pump { set { mte_csharpPINVOKE.mte_hvac_ChilledWaterLoopPumpData_thermal_storage_pump_set(swigCPtr, PumpComponent.getCPtr(value)); } get { IntPtr cPtr = mte_csharpPINVOKE.mte_hvac_ChilledWaterLoopPumpData_thermal_storage_pump_get(swigCPtr); return (cPtr == IntPtr.Zero) ? null : new PumpComponent(cPtr, false); } }

  /// <summary>
  /// Allocates a new native object and takes ownership of it.
  /// </summary>
  public ChilledWaterLoopPumpData() : this(mte_csharpPINVOKE.new_mte_hvac_ChilledWaterLoopPumpData(), true) {
  }

}

}
