/*
 * Gives managed code access to a native HWLSupplyLoop object through P/Invoke calls into
 * mte_csharpPINVOKE. The constructor hands an upcast pointer to the WaterLoop base and keeps the
 * original pointer here. Every property passes that pointer to a native getter or setter, so
 * nothing is cached on the managed side. Disposal frees the native object only while this wrapper
 * owns it.
 */
namespace ixrarix.mte.hvac {
using System;
using System.Runtime.InteropServices;

public class HWLSupplyLoop : WaterLoop {
  private HandleRef swigCPtr;

  /// <summary>
  /// WaterLoop receives the pointer converted to its own type, while swigCPtr keeps the unconverted
  /// pointer for this class's calls; both levels share the inherited ownership flag.
  /// </summary>
  internal HWLSupplyLoop(IntPtr cPtr, bool cMemoryOwn) : base(mte_csharpPINVOKE.mte_hvac_HWLSupplyLoop_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(HWLSupplyLoop obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Hands ownership to the caller: for an owned wrapper holding handle H, the flag is cleared,
  /// Dispose then skips the native delete and zeroes the handle, and H is returned for the caller
  /// to free; an unowned wrapper throws, and null yields a zero handle.
  /// </summary>
  internal static HandleRef swigRelease(HWLSupplyLoop obj) {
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
  /// Zeroing the handle makes repeated calls do nothing native; the base is disposed last, still
  /// under the lock.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          mte_csharpPINVOKE.delete_mte_hvac_HWLSupplyLoop(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public bool supply_loop_distribution_branch { set {
      mte_csharpPINVOKE.mte_hvac_HWLSupplyLoop_supply_loop_distribution_branch_set(swigCPtr, value);
    } get {
      return mte_csharpPINVOKE.mte_hvac_HWLSupplyLoop_supply_loop_distribution_branch_get(swigCPtr);
    } }

  public bool supply_loop_use_for_dhw { set {
      mte_csharpPINVOKE.mte_hvac_HWLSupplyLoop_supply_loop_use_for_dhw_set(swigCPtr, value);
    } get {
      return mte_csharpPINVOKE.mte_hvac_HWLSupplyLoop_supply_loop_use_for_dhw_get(swigCPtr);
    } }

  public PumpConfiguration supply_loop_pump_configuration { set {
      mte_csharpPINVOKE.mte_hvac_HWLSupplyLoop_supply_loop_pump_configuration_set(swigCPtr, (int)value);
    } get {
      // The native int is cast straight to the enum, so a value with no named member comes back
      // without error.
      PumpConfiguration ret = (PumpConfiguration)mte_csharpPINVOKE.mte_hvac_HWLSupplyLoop_supply_loop_pump_configuration_get(swigCPtr);
      return ret;
    } }

  public HWLTemperatureData supply_loop_temperature_data { set {
      mte_csharpPINVOKE.mte_hvac_HWLSupplyLoop_supply_loop_temperature_data_set(swigCPtr, HWLTemperatureData.getCPtr(value));
    } get {
      IntPtr cPtr = mte_csharpPINVOKE.mte_hvac_HWLSupplyLoop_supply_loop_temperature_data_get(swigCPtr);
      // The wrapper is built with ownership false, so disposing it frees nothing, and it is usable
      // only while the native object it points to lives; a zero pointer comes back as null.
      HWLTemperatureData ret = (cPtr == IntPtr.Zero) ? null : new HWLTemperatureData(cPtr, false);
      return ret;
    } }

  public ixrarix.std.PumpComponentsArray supply_loop_pumps { set {
      mte_csharpPINVOKE.mte_hvac_HWLSupplyLoop_supply_loop_pumps_set(swigCPtr, ixrarix.std.PumpComponentsArray.getCPtr(value));
    } get {
      IntPtr cPtr = mte_csharpPINVOKE.mte_hvac_HWLSupplyLoop_supply_loop_pumps_get(swigCPtr);
      ixrarix.std.PumpComponentsArray ret = (cPtr == IntPtr.Zero) ? null : new ixrarix.std.PumpComponentsArray(cPtr, false);
      return ret;
    } }

  /// <summary>
  /// Creates a new native object and takes ownership, so Dispose deletes it.
  /// </summary>
  public HWLSupplyLoop() : this(mte_csharpPINVOKE.new_mte_hvac_HWLSupplyLoop(), true) {
  }

}

}
