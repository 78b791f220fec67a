/*
 * Gives managed code access to a native HeatPump object derived from Component, through P/Invoke
 * calls that read or write its fields on every property access. It exposes two cop curves with
 * their minimum source temperatures, ids of a heat source and a meter, a type and several flags.
 * Curve properties return wrappers that do not own their native arrays, while the public
 * constructor makes an object that owns its native memory and frees it on Dispose.
 */
namespace ixrarix.mte.hvac {
using System;
using System.Runtime.InteropServices;

public class HeatPump : Component {
  private HandleRef swigCPtr;

  /// <summary>
  /// Component is given the pointer converted to its type; swigCPtr keeps the original for
  /// HeatPump's own calls, and both levels share one inherited ownership flag.
  /// </summary>
  internal HeatPump(IntPtr cPtr, bool cMemoryOwn) : base(mte_csharpPINVOKE.mte_hvac_HeatPump_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(HeatPump obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Gives up ownership: if owned, the flag is cleared so Dispose only zeroes the handle, and the
  /// old handle is returned for the caller to free; an unowned wrapper throws, and null returns a
  /// zero handle.
  /// </summary>
  internal static HandleRef swigRelease(HeatPump obj) {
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
  /// Runs under a lock and zeroes the handle, so a second call skips the native delete; the base is
  /// disposed afterward inside the same lock.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          mte_csharpPINVOKE.delete_mte_hvac_HeatPump(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public ixrarix.std.HeatPumpCOPsArray cop { set {
      mte_csharpPINVOKE.mte_hvac_HeatPump_cop_set(swigCPtr, ixrarix.std.HeatPumpCOPsArray.getCPtr(value));
    } get {
      IntPtr cPtr = mte_csharpPINVOKE.mte_hvac_HeatPump_cop_get(swigCPtr);
      // The array wrapper is created without ownership, so disposing it leaves the native array
      // alone; it is usable only while that array lives, and a zero pointer gives null.
      ixrarix.std.HeatPumpCOPsArray ret = (cPtr == IntPtr.Zero) ? null : new ixrarix.std.HeatPumpCOPsArray(cPtr, false);
      return ret;
    } }

  public double min_source_temperature { set {
      mte_csharpPINVOKE.mte_hvac_HeatPump_min_source_temperature_set(swigCPtr, value);
    } get {
      return mte_csharpPINVOKE.mte_hvac_HeatPump_min_source_temperature_get(swigCPtr);
    } }

  public ixrarix.std.HeatPumpCOPsArray backup_cop { set {
      mte_csharpPINVOKE.mte_hvac_HeatPump_backup_cop_set(swigCPtr, ixrarix.std.HeatPumpCOPsArray.getCPtr(value));
    } get {
      IntPtr cPtr = mte_csharpPINVOKE.mte_hvac_HeatPump_backup_cop_get(swigCPtr);
      // Wrapped the same non-owning way as cop; setting null passes a zero handle.
      ixrarix.std.HeatPumpCOPsArray ret = (cPtr == IntPtr.Zero) ? null : new ixrarix.std.HeatPumpCOPsArray(cPtr, false);
      return ret;
    } }

  public double backup_min_source_temperature { set {
      mte_csharpPINVOKE.mte_hvac_HeatPump_backup_min_source_temperature_set(swigCPtr, value);
    } get {
      return mte_csharpPINVOKE.mte_hvac_HeatPump_backup_min_source_temperature_get(swigCPtr);
    } }

  public Key heat_source_id { set {
      // The key crosses as a plain int and is cast back on read; nothing here checks that it names
      // an existing heat source.
      mte_csharpPINVOKE.mte_hvac_HeatPump_heat_source_id_set(swigCPtr, (int)value);
    } get {
      Key ret = (Key)mte_csharpPINVOKE.mte_hvac_HeatPump_heat_source_id_get(swigCPtr);
      return ret;
    } }

  public Key meter_id { set {
      mte_csharpPINVOKE.mte_hvac_HeatPump_meter_id_set(swigCPtr, (int)value);
    } get {
      Key ret = (Key)mte_csharpPINVOKE.mte_hvac_HeatPump_meter_id_get(swigCPtr);
      return ret;
    } }

  public HeatPumpType heat_pump_type { set {
      mte_csharpPINVOKE.mte_hvac_HeatPump_heat_pump_type_set(swigCPtr, (int)value);
    } get {
      // Cast from int with no range check, so values outside the named members pass through.
      HeatPumpType ret = (HeatPumpType)mte_csharpPINVOKE.mte_hvac_HeatPump_heat_pump_type_get(swigCPtr);
      return ret;
    } }

  public bool curve_user_edited { set {
      mte_csharpPINVOKE.mte_hvac_HeatPump_curve_user_edited_set(swigCPtr, value);
    } get {
      return mte_csharpPINVOKE.mte_hvac_HeatPump_curve_user_edited_get(swigCPtr);
    } }

  public bool is_single_compressor_with_fixed_speed_output { set {
      mte_csharpPINVOKE.mte_hvac_HeatPump_is_single_compressor_with_fixed_speed_output_set(swigCPtr, value);
    } get {
      return mte_csharpPINVOKE.mte_hvac_HeatPump_is_single_compressor_with_fixed_speed_output_get(swigCPtr);
    } }

  public bool has_backup { set {
      mte_csharpPINVOKE.mte_hvac_HeatPump_has_backup_set(swigCPtr, value);
    } get {
      return mte_csharpPINVOKE.mte_hvac_HeatPump_has_backup_get(swigCPtr);
    } }

  /// <summary>
  /// Creates a native HeatPump and owns it, so Dispose deletes it.
  /// </summary>
  public HeatPump() : this(mte_csharpPINVOKE.new_mte_hvac_HeatPump(), true) {
  }

}

}
