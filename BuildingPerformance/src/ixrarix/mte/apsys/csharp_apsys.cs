/*
 * Wraps a native building-system record and its air-supply component as disposable managed objects
 * that hold no copy of the data, so every property read or write calls mte_csharpPINVOKE on the
 * native object behind the stored handle. Each wrapper pairs that handle with an ownership flag.
 * Objects made by the public constructors own their native memory and delete it on Dispose or
 * finalization, while wrappers returned by the component getters never delete. swigRelease hands
 * the handle and its ownership to the caller and empties the wrapper. String properties rethrow
 * any exception left pending by the native call, and the other properties do not check.
 */
using System;
using System.Runtime.InteropServices;

namespace ixrarix.mte.apsys {

public class ApacheSystem : IDisposable {
  /// <summary>
  /// Native pointer held in a HandleRef tied to this wrapper, which keeps the wrapper from being
  /// collected while a native call using the handle is still running; it becomes a zero handle once
  /// disposed or released.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True when this wrapper must delete the native object; it is cleared before the delete or
  /// release, so the delete can run at most once.
  /// </summary>
  protected bool swigCMemOwn;

  /// <summary>
  /// Pass true only for a pointer nothing else will delete, as the public constructor does, and
  /// false for a borrowed pointer, as the component getters do.
  /// </summary>
  internal ApacheSystem(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null wrapper yields a zero handle, so a setter given null sends a zero pointer instead of
  /// throwing.
  /// </summary>
  internal static HandleRef getCPtr(ApacheSystem obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Throws for a wrapper that does not own its object; an owning wrapper loses both flag and
  /// handle, and the caller gets the handle.
  /// </summary>
  internal static HandleRef swigRelease(ApacheSystem obj) {
    if (obj != null) {
      if (!obj.swigCMemOwn)
        throw new ApplicationException("Cannot release ownership as memory is not owned");
      // Copied before Dispose, because Dispose replaces swigCPtr with a zero handle.
      HandleRef ptr = obj.swigCPtr;
      // Clearing the flag first makes Dispose only forget the handle rather than delete the object
      // now held by the caller.
      obj.swigCMemOwn = false;
      obj.Dispose();
      return ptr;
    } else {
      return new HandleRef(null, IntPtr.Zero);
    }
  }

  ~ApacheSystem() {
    // Dispose(bool) never reads its argument, so finalization deletes an owned object the same way
    // an explicit Dispose does.
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    global::System.GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    // Locking stops two concurrent calls from both passing the zero check and deleting twice; a
    // repeat call finds a zero handle and does nothing.
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          mte_csharpPINVOKE.delete_mte_apsys_ApacheSystem(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public string id {
    set {
      mte_csharpPINVOKE.mte_apsys_ApacheSystem_id_set(swigCPtr, value);
      // Any exception left pending by the native call is retrieved and thrown here, after control
      // is back in managed code.
      if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      string ret = mte_csharpPINVOKE.mte_apsys_ApacheSystem_id_get(swigCPtr);
      if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public string description {
    set {
      mte_csharpPINVOKE.mte_apsys_ApacheSystem_description_set(swigCPtr, value);
      if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      string ret = mte_csharpPINVOKE.mte_apsys_ApacheSystem_description_get(swigCPtr);
      if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// Bool, uint and component properties make no pending-exception check after the native call.
  /// </summary>
  public bool has_absorption_chiller {
    set {
      mte_csharpPINVOKE.mte_apsys_ApacheSystem_has_absorption_chiller_set(swigCPtr, value);
    } 
    get {
      return mte_csharpPINVOKE.mte_apsys_ApacheSystem_has_absorption_chiller_get(swigCPtr);
    } 
  }

  public bool has_chp {
    set {
      mte_csharpPINVOKE.mte_apsys_ApacheSystem_has_chp_set(swigCPtr, value);
    } 
    get {
      return mte_csharpPINVOKE.mte_apsys_ApacheSystem_has_chp_get(swigCPtr);
    } 
  }

  public uint chp_boiler_ranking {
    set {
      mte_csharpPINVOKE.mte_apsys_ApacheSystem_chp_boiler_ranking_set(swigCPtr, value);
    } 
    get {
      return mte_csharpPINVOKE.mte_apsys_ApacheSystem_chp_boiler_ranking_get(swigCPtr);
    } 
  }

  public string master_zone_id {
    set {
      mte_csharpPINVOKE.mte_apsys_ApacheSystem_master_zone_id_set(swigCPtr, value);
      if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      string ret = mte_csharpPINVOKE.mte_apsys_ApacheSystem_master_zone_id_get(swigCPtr);
      if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public ApacheSystemHeating heating {
    set {
      // A null value reaches native code as a zero pointer; the passed wrapper keeps its own
      // ownership flag, so an owning value still deletes its object when disposed.
      mte_csharpPINVOKE.mte_apsys_ApacheSystem_heating_set(swigCPtr, ApacheSystemHeating.getCPtr(value));
    } 
    get {
      IntPtr cPtr = mte_csharpPINVOKE.mte_apsys_ApacheSystem_heating_get(swigCPtr);
      // Zero gives null; otherwise each read builds a new non-owning wrapper, so two reads return
      // distinct objects and neither deletes the component when disposed.
      return (cPtr == IntPtr.Zero) ? null : new ApacheSystemHeating(cPtr, false);
    } 
  }

  public ApacheSystemCooling cooling {
    set {
      mte_csharpPINVOKE.mte_apsys_ApacheSystem_cooling_set(swigCPtr, ApacheSystemCooling.getCPtr(value));
    } 
    get {
      IntPtr cPtr = mte_csharpPINVOKE.mte_apsys_ApacheSystem_cooling_get(swigCPtr);
      return (cPtr == IntPtr.Zero) ? null : new ApacheSystemCooling(cPtr, false);
    } 
  }

  public ApacheSystemAirSupply air_supply {
    set {
      mte_csharpPINVOKE.mte_apsys_ApacheSystem_air_supply_set(swigCPtr, ApacheSystemAirSupply.getCPtr(value));
    } 
    get {
      IntPtr cPtr = mte_csharpPINVOKE.mte_apsys_ApacheSystem_air_supply_get(swigCPtr);
      return (cPtr == IntPtr.Zero) ? null : new ApacheSystemAirSupply(cPtr, false);
    } 
  }

  public ApacheSystemAuxMechVent mech_vent {
    set {
      mte_csharpPINVOKE.mte_apsys_ApacheSystem_mech_vent_set(swigCPtr, ApacheSystemAuxMechVent.getCPtr(value));
    } 
    get {
      IntPtr cPtr = mte_csharpPINVOKE.mte_apsys_ApacheSystem_mech_vent_get(swigCPtr);
      return (cPtr == IntPtr.Zero) ? null : new ApacheSystemAuxMechVent(cPtr, false);
    } 
  }

  public ApacheSystemAuxEnergy aux_energy {
    set {
      mte_csharpPINVOKE.mte_apsys_ApacheSystem_aux_energy_set(swigCPtr, ApacheSystemAuxEnergy.getCPtr(value));
    } 
    get {
      IntPtr cPtr = mte_csharpPINVOKE.mte_apsys_ApacheSystem_aux_energy_get(swigCPtr);
      return (cPtr == IntPtr.Zero) ? null : new ApacheSystemAuxEnergy(cPtr, false);
    } 
  }

  public ApacheSystemDHW dhw {
    set {
      mte_csharpPINVOKE.mte_apsys_ApacheSystem_dhw_set(swigCPtr, ApacheSystemDHW.getCPtr(value));
    } 
    get {
      IntPtr cPtr = mte_csharpPINVOKE.mte_apsys_ApacheSystem_dhw_get(swigCPtr);
      return (cPtr == IntPtr.Zero) ? null : new ApacheSystemDHW(cPtr, false);
    } 
  }

  public ApacheSystemSolarHeating solar_heating {
    set {
      mte_csharpPINVOKE.mte_apsys_ApacheSystem_solar_heating_set(swigCPtr, ApacheSystemSolarHeating.getCPtr(value));
    } 
    get {
      IntPtr cPtr = mte_csharpPINVOKE.mte_apsys_ApacheSystem_solar_heating_get(swigCPtr);
      return (cPtr == IntPtr.Zero) ? null : new ApacheSystemSolarHeating(cPtr, false);
    } 
  }

  /// <summary>
  /// Allocates a new native object and wraps it as owner.
  /// </summary>
  public ApacheSystem() : this(mte_csharpPINVOKE.new_mte_apsys_ApacheSystem(), true) {
  }
}

/// <summary>
/// Uses the same handle, ownership and disposal rules as ApacheSystem.
/// </summary>
public class ApacheSystemAirSupply : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal ApacheSystemAirSupply(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(ApacheSystemAirSupply obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  internal static HandleRef swigRelease(ApacheSystemAirSupply obj) {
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

  ~ApacheSystemAirSupply() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    global::System.GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          mte_csharpPINVOKE.delete_mte_apsys_ApacheSystemAirSupply(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public AdjacencyCondition supply_condition {
    set {
      mte_csharpPINVOKE.mte_apsys_ApacheSystemAirSupply_supply_condition_set(swigCPtr, (int)value);
    } 
    get {
      // The enum goes out as its int value, and the int read back is cast without a range check,
      // so a value that names no AdjacencyCondition member still comes back as that type.
      return (AdjacencyCondition)mte_csharpPINVOKE.mte_apsys_ApacheSystemAirSupply_supply_condition_get(swigCPtr);
    } 
  }

  public string profile_id {
    set {
      mte_csharpPINVOKE.mte_apsys_ApacheSystemAirSupply_profile_id_set(swigCPtr, value);
      if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      string ret = mte_csharpPINVOKE.mte_apsys_ApacheSystemAirSupply_profile_id_get(swigCPtr);
      if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public double flow_rate {
    set {
      mte_csharpPINVOKE.mte_apsys_ApacheSystemAirSupply_flow_rate_set(swigCPtr, value);
    } 
    get {
      return mte_csharpPINVOKE.mte_apsys_ApacheSystemAirSupply_flow_rate_get(swigCPtr);
    } 
  }

  /// <summary>
  /// Owning constructor: the new native record is deleted when this wrapper is disposed or
  /// finalized.
  /// </summary>
  public ApacheSystemAirSupply() : this(mte_csharpPINVOKE.new_mte_apsys_ApacheSystemAirSupply(), true) {
  }
}

}
