/*
 * Wraps a native DhwSystem component. It holds a DhwModel, a heat source Key, an array of
 * branches, and a cold water inlet described by a setpoint type, a temperature and a profile
 * string. Numeric and enum fields pass straight through native calls on swigCPtr. The string
 * property rethrows any exception the native side records, and the array getter returns a
 * non-owning wrapper. Ownership and disposal follow the same Component pattern as the branch.
 */
namespace ixrarix.mte.hvac {

using System;
using System.Runtime.InteropServices;

public class DhwSystem : Component {
  private HandleRef swigCPtr;

  internal DhwSystem(IntPtr cPtr, bool cMemoryOwn) : base(mte_csharpPINVOKE.mte_hvac_DhwSystem_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(DhwSystem obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  internal static HandleRef swigRelease(DhwSystem obj) {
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

  protected override void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          mte_csharpPINVOKE.delete_mte_hvac_DhwSystem(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  /// <summary>
  /// DhwModel travels as int and is cast back without checking that it names a defined member.
  /// </summary>
  public DhwModel dhw_model {
    set {
      mte_csharpPINVOKE.mte_hvac_DhwSystem_dhw_model_set(swigCPtr, (int)value);
    } 
    get {
      return (DhwModel)mte_csharpPINVOKE.mte_hvac_DhwSystem_dhw_model_get(swigCPtr);
    } 
  }

  public Key heat_source_id {
    set {
      mte_csharpPINVOKE.mte_hvac_DhwSystem_heat_source_id_set(swigCPtr, (int)value);
    } 
    get {
      return (Key)mte_csharpPINVOKE.mte_hvac_DhwSystem_heat_source_id_get(swigCPtr);
    } 
  }

  /// <summary>
  /// The returned DhwBranchesArray is built with cMemoryOwn false, so disposing it does not free
  /// the native array, and a zero pointer yields null.
  /// </summary>
  public ixrarix.std.DhwBranchesArray dhw_branches {
    set {
      mte_csharpPINVOKE.mte_hvac_DhwSystem_dhw_branches_set(swigCPtr, ixrarix.std.DhwBranchesArray.getCPtr(value));
    } 
    get {
      IntPtr cPtr = mte_csharpPINVOKE.mte_hvac_DhwSystem_dhw_branches_get(swigCPtr);
      return (cPtr == IntPtr.Zero) ? null : new ixrarix.std.DhwBranchesArray(cPtr, false);
    } 
  }

  public TemperatureSetpointType cold_water_inlet_setpoint_type {
    set {
      mte_csharpPINVOKE.mte_hvac_DhwSystem_cold_water_inlet_setpoint_type_set(swigCPtr, (int)value);
    } 
    get {
      return (TemperatureSetpointType)mte_csharpPINVOKE.mte_hvac_DhwSystem_cold_water_inlet_setpoint_type_get(swigCPtr);
    } 
  }

  public double cold_water_inlet_temp {
    set {
      mte_csharpPINVOKE.mte_hvac_DhwSystem_cold_water_inlet_temp_set(swigCPtr, value);
    } 
    get {
      return mte_csharpPINVOKE.mte_hvac_DhwSystem_cold_water_inlet_temp_get(swigCPtr);
    } 
  }

  public string cold_water_inlet_temp_profile {
    set {
      mte_csharpPINVOKE.mte_hvac_DhwSystem_cold_water_inlet_temp_profile_set(swigCPtr, value);
      // Rethrows an exception recorded by the native setter, which would otherwise be lost.
      if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      string ret = mte_csharpPINVOKE.mte_hvac_DhwSystem_cold_water_inlet_temp_profile_get(swigCPtr);
      // A read error is raised here before ret is returned.
      if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// The new native system is owned and deleted on disposal.
  /// </summary>
  public DhwSystem() : this(mte_csharpPINVOKE.new_mte_hvac_DhwSystem(), true) {
  }

}

}
