/*
 * Describes a loop's pumping on a native object: its configuration, flow type, an array of primary
 * pumps and one secondary pump. Object-valued properties return non-owning wrappers around native
 * pointers, or null for a zero pointer. Setters pass the wrapped object's handle.
 */
using System;
using System.Runtime.InteropServices;

namespace ixrarix.mte.hvac {

public class LoopPumpData : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  /// <summary>
  /// Ownership is fixed at construction: HotWaterLoop's hot_water_pump_data getter passes false,
  /// and the public constructor passes true.
  /// </summary>
  internal LoopPumpData(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(LoopPumpData obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  internal static HandleRef swigRelease(LoopPumpData obj) {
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

  ~LoopPumpData() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  /// <summary>
  /// Under a lock, an owned object is deleted once and its handle zeroed, while a non-owned object
  /// only has its handle zeroed.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          mte_csharpPINVOKE.delete_mte_hvac_LoopPumpData(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public ixrarix.mte.hvac.LoopConfiguration loop_configuration { 
    set { 
      mte_csharpPINVOKE.mte_hvac_LoopPumpData_loop_configuration_set(swigCPtr, (int)value); 
      } 
    get { 
      ixrarix.mte.hvac.LoopConfiguration ret = (ixrarix.mte.hvac.LoopConfiguration)mte_csharpPINVOKE.mte_hvac_LoopPumpData_loop_configuration_get(swigCPtr);
      return ret;
      } 
    }

  public ixrarix.mte.hvac.LoopFlowType loop_flow_type { 
    set { 
      mte_csharpPINVOKE.mte_hvac_LoopPumpData_loop_flow_type_set(swigCPtr, (int)value); 
      } 
    get { 
      ixrarix.mte.hvac.LoopFlowType ret = (ixrarix.mte.hvac.LoopFlowType)mte_csharpPINVOKE.mte_hvac_LoopPumpData_loop_flow_type_get(swigCPtr);
      return ret;
      } 
    }

  public ixrarix.std.PumpComponentsArray primary_pumps { 
    set { 
      mte_csharpPINVOKE.mte_hvac_LoopPumpData_primary_pumps_set(swigCPtr, ixrarix.std.PumpComponentsArray.getCPtr(value)); 
      } 
    get { 
      IntPtr cPtr = mte_csharpPINVOKE.mte_hvac_LoopPumpData_primary_pumps_get(swigCPtr);
      // The array wrapper is built with ownership false, so disposing it leaves the native pump
      // array alone.
      ixrarix.std.PumpComponentsArray ret = (cPtr == IntPtr.Zero) ? null : new ixrarix.std.PumpComponentsArray(cPtr, false);
      return ret;
      } 
    }

  public PumpComponent secondary_pump { 
    set { 
      // Assigning null passes a zero handle to the native setter.
      mte_csharpPINVOKE.mte_hvac_LoopPumpData_secondary_pump_set(swigCPtr, PumpComponent.getCPtr(value)); 
      } 
    get { 
      IntPtr cPtr = mte_csharpPINVOKE.mte_hvac_LoopPumpData_secondary_pump_get(swigCPtr);
      // As with primary_pumps, a zero pointer maps to null rather than to an empty wrapper.
      PumpComponent ret = (cPtr == IntPtr.Zero) ? null : new PumpComponent(cPtr, false);
      return ret;
      } 
    }

  /// <summary>
  /// Creates a new native pump record and owns it.
  /// </summary>
  public LoopPumpData() : this(mte_csharpPINVOKE.new_mte_hvac_LoopPumpData(), true) {
  }

}

}
