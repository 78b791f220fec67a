/*
 * Wraps a native cooling-equipment object so managed code can read and write its fields. Each
 * property forwards directly to a matching native getter or setter, using the pointer held in
 * swigCPtr. Construction either creates and owns a new native object or adopts an existing pointer
 * with a given ownership flag. Component receives an upcast copy of that pointer, so base members
 * reach the same object. swigRelease and Dispose both end in Dispose(bool), which deletes the
 * native object only while this wrapper owns it and then zeroes the handle.
 */
namespace ixrarix.mte.hvac {

using System;
using System.Runtime.InteropServices;

public class CoolingEquipment : Component {
  /// <summary>
  /// Pointer to the native object as this derived type, kept apart from the upcast pointer given to
  /// the base and reset to zero on disposal.
  /// </summary>
  private HandleRef swigCPtr;

  /// <summary>
  /// The base gets the pointer converted by the upcast call, while this class keeps the original.
  /// Both refer to one native object, and cMemoryOwn decides whether disposal deletes it.
  /// </summary>
  internal CoolingEquipment(IntPtr cPtr, bool cMemoryOwn) : base(mte_csharpPINVOKE.mte_hvac_CoolingEquipment_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null wrapper maps to a zero handle, so a null argument reaches native code as a null pointer
  /// instead of throwing here.
  /// </summary>
  internal static HandleRef getCPtr(CoolingEquipment obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Hands native ownership to the caller. The owned flag is cleared before Dispose, so Dispose
  /// drops the pointer without deleting the object, and the still-live pointer is returned. A
  /// wrapper that does not own its memory throws ApplicationException, and null yields a zero
  /// handle.
  /// </summary>
  internal static HandleRef swigRelease(CoolingEquipment obj) {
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
    // Locking on the instance keeps two concurrent Dispose calls from both deleting the native
    // object.
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // The flag is cleared before the delete, so a repeated Dispose finds it false and cannot
          // delete twice.
          swigCMemOwn = false;
          mte_csharpPINVOKE.delete_mte_hvac_CoolingEquipment(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      // Runs inside the same lock, after the ownership flag is already false, so the base part is
      // torn down last.
      base.Dispose(disposing);
    }
  }

  /// <summary>
  /// Key values cross the native boundary as int: the setter casts to int and the getter casts
  /// back. A Key stored as 5 therefore returns as (Key)5, with no range check on this side.
  /// </summary>
  public Key generic_cooling_source_id {
    set {
      mte_csharpPINVOKE.mte_hvac_CoolingEquipment_generic_cooling_source_id_set(swigCPtr, (int)value);
    } 
    get {
      return (Key)mte_csharpPINVOKE.mte_hvac_CoolingEquipment_generic_cooling_source_id_get(swigCPtr);
    } 
  }

  public bool absorption_chiller {
    set {
      mte_csharpPINVOKE.mte_hvac_CoolingEquipment_absorption_chiller_set(swigCPtr, value);
    } 
    get {
      return mte_csharpPINVOKE.mte_hvac_CoolingEquipment_absorption_chiller_get(swigCPtr);
    } 
  }

  public Key meter_id {
    set {
      mte_csharpPINVOKE.mte_hvac_CoolingEquipment_meter_id_set(swigCPtr, (int)value);
    } 
    get {
      return (Key)mte_csharpPINVOKE.mte_hvac_CoolingEquipment_meter_id_get(swigCPtr);
    } 
  }

  public Key condenser_heat_recovery_recipient {
    set {
      mte_csharpPINVOKE.mte_hvac_CoolingEquipment_condenser_heat_recovery_recipient_set(swigCPtr, (int)value);
    } 
    get {
      return (Key)mte_csharpPINVOKE.mte_hvac_CoolingEquipment_condenser_heat_recovery_recipient_get(swigCPtr);
    } 
  }

  public Key heat_source_id {
    set {
      mte_csharpPINVOKE.mte_hvac_CoolingEquipment_heat_source_id_set(swigCPtr, (int)value);
    } 
    get {
      return (Key)mte_csharpPINVOKE.mte_hvac_CoolingEquipment_heat_source_id_get(swigCPtr);
    } 
  }

  /// <summary>
  /// Uses the same int round trip; the native value is cast to EnergyUse without checking that it
  /// names a defined member.
  /// </summary>
  public EnergyUse energy_end_use {
    set {
      mte_csharpPINVOKE.mte_hvac_CoolingEquipment_energy_end_use_set(swigCPtr, (int)value);
    } 
    get {
      return (EnergyUse)mte_csharpPINVOKE.mte_hvac_CoolingEquipment_energy_end_use_get(swigCPtr);
    } 
  }

  public double min_chilled_water_flow_fraction {
    set {
      mte_csharpPINVOKE.mte_hvac_CoolingEquipment_min_chilled_water_flow_fraction_set(swigCPtr, value);
    } 
    get {
      return mte_csharpPINVOKE.mte_hvac_CoolingEquipment_min_chilled_water_flow_fraction_get(swigCPtr);
    } 
  }

  public double chiller_pumps_power {
    set {
      mte_csharpPINVOKE.mte_hvac_CoolingEquipment_chiller_pumps_power_set(swigCPtr, value);
    } 
    get {
      return mte_csharpPINVOKE.mte_hvac_CoolingEquipment_chiller_pumps_power_get(swigCPtr);
    } 
  }

  public EnergyUse chiller_pumps_energy_end_use {
    set {
      mte_csharpPINVOKE.mte_hvac_CoolingEquipment_chiller_pumps_energy_end_use_set(swigCPtr, (int)value);
    } 
    get {
      return (EnergyUse)mte_csharpPINVOKE.mte_hvac_CoolingEquipment_chiller_pumps_energy_end_use_get(swigCPtr);
    } 
  }

  public Key chiller_pumps_meter_id {
    set {
      mte_csharpPINVOKE.mte_hvac_CoolingEquipment_chiller_pumps_meter_id_set(swigCPtr, (int)value);
    } 
    get {
      return (Key)mte_csharpPINVOKE.mte_hvac_CoolingEquipment_chiller_pumps_meter_id_get(swigCPtr);
    } 
  }

  public double condenser_pumps_power {
    set {
      mte_csharpPINVOKE.mte_hvac_CoolingEquipment_condenser_pumps_power_set(swigCPtr, value);
    } 
    get {
      return mte_csharpPINVOKE.mte_hvac_CoolingEquipment_condenser_pumps_power_get(swigCPtr);
    } 
  }

  public EnergyUse condenser_pumps_energy_end_use {
    set {
      mte_csharpPINVOKE.mte_hvac_CoolingEquipment_condenser_pumps_energy_end_use_set(swigCPtr, (int)value);
    } 
    get {
      return (EnergyUse)mte_csharpPINVOKE.mte_hvac_CoolingEquipment_condenser_pumps_energy_end_use_get(swigCPtr);
    } 
  }

  public Key condenser_pumps_meter_id {
    set {
      mte_csharpPINVOKE.mte_hvac_CoolingEquipment_condenser_pumps_meter_id_set(swigCPtr, (int)value);
    } 
    get {
      return (Key)mte_csharpPINVOKE.mte_hvac_CoolingEquipment_condenser_pumps_meter_id_get(swigCPtr);
    } 
  }

  public double heat_rejection_fans_power {
    set {
      mte_csharpPINVOKE.mte_hvac_CoolingEquipment_heat_rejection_fans_power_set(swigCPtr, value);
    } 
    get {
      return mte_csharpPINVOKE.mte_hvac_CoolingEquipment_heat_rejection_fans_power_get(swigCPtr);
    } 
  }

  public EnergyUse heat_rejection_fans_energy_end_use {
    set {
      mte_csharpPINVOKE.mte_hvac_CoolingEquipment_heat_rejection_fans_energy_end_use_set(swigCPtr, (int)value);
    } 
    get {
      return (EnergyUse)mte_csharpPINVOKE.mte_hvac_CoolingEquipment_heat_rejection_fans_energy_end_use_get(swigCPtr);
    } 
  }

  public Key heat_rejection_fans_meter_id {
    set {
      mte_csharpPINVOKE.mte_hvac_CoolingEquipment_heat_rejection_fans_meter_id_set(swigCPtr, (int)value);
    } 
    get {
      return (Key)mte_csharpPINVOKE.mte_hvac_CoolingEquipment_heat_rejection_fans_meter_id_get(swigCPtr);
    } 
  }

  public OutsideTemperatureDependence cop_temperature_dependence {
    set {
      mte_csharpPINVOKE.mte_hvac_CoolingEquipment_cop_temperature_dependence_set(swigCPtr, (int)value);
    } 
    get {
      return (OutsideTemperatureDependence)mte_csharpPINVOKE.mte_hvac_CoolingEquipment_cop_temperature_dependence_get(swigCPtr);
    } 
  }

  /// <summary>
  /// The setter passes the vector's handle, or a zero handle for null. The getter returns null for
  /// a zero pointer; otherwise it returns a wrapper built with cMemoryOwn false, so disposing that
  /// wrapper never frees the native vector.
  /// </summary>
  public ixrarix.std.DoubleVector cop_temperatures {
    set {
      mte_csharpPINVOKE.mte_hvac_CoolingEquipment_cop_temperatures_set(swigCPtr, ixrarix.std.DoubleVector.getCPtr(value));
    } 
    get {
      IntPtr cPtr = mte_csharpPINVOKE.mte_hvac_CoolingEquipment_cop_temperatures_get(swigCPtr);
      return (cPtr == IntPtr.Zero) ? null : new ixrarix.std.DoubleVector(cPtr, false);
    } 
  }

  /// <summary>
  /// Follows the same pattern for the part-load array: reads yield a non-owning wrapper or null,
  /// and writes pass getCPtr of the value.
  /// </summary>
  public ixrarix.std.CoolingSourcePartLoadElementsArray part_load_data {
    set {
      mte_csharpPINVOKE.mte_hvac_CoolingEquipment_part_load_data_set(swigCPtr, ixrarix.std.CoolingSourcePartLoadElementsArray.getCPtr(value));
    } 
    get {
      IntPtr cPtr = mte_csharpPINVOKE.mte_hvac_CoolingEquipment_part_load_data_get(swigCPtr);
      return (cPtr == IntPtr.Zero) ? null : new ixrarix.std.CoolingSourcePartLoadElementsArray(cPtr, false);
    } 
  }

  /// <summary>
  /// Creates a new native object and passes true, so this wrapper owns it and deletes it on
  /// disposal.
  /// </summary>
  public CoolingEquipment() : this(mte_csharpPINVOKE.new_mte_hvac_CoolingEquipment(), true) {
  }

}

}
