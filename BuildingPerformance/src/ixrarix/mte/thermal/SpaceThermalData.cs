/*
 * Exposes a native per-space thermal settings record to managed code as a flat set of properties:
 * strings, string vectors, doubles, bools, enums and two nested ConditionSettings objects. Every
 * access goes straight to a mte_csharpPINVOKE entry point through the stored HandleRef, so nothing
 * is cached on the managed side. Only the string accessors check SWIGPendingException afterwards
 * and rethrow any error the native call recorded. Enum values cross the boundary as int casts, and
 * nested objects come back as non-owning wrappers. Create the object with the default constructor
 * and dispose it when done, as with the other wrappers.
 */
using System;
using System.Runtime.InteropServices;

namespace ixrarix.mte.thermal;

public class SpaceThermalData : IDisposable {
  /// <summary>
  /// Held as a HandleRef so this wrapper stays reachable for the length of each native call. It
  /// becomes a zero handle after disposal.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True while this wrapper must delete the native object. Dispose and swigRelease clear it so the
  /// delete happens at most once.
  /// </summary>
  protected bool swigCMemOwn;

  /// <summary>
  /// Used when a native pointer already exists; cMemoryOwn decides whether Dispose will later
  /// delete it.
  /// </summary>
  internal SpaceThermalData(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Returns a zero handle for null, so setters that take this type can accept null without a check
  /// of their own.
  /// </summary>
  internal static HandleRef getCPtr(SpaceThermalData obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Hands the native pointer to a new owner. It throws if this wrapper is not the owner. Otherwise
  /// it clears the flag, disposes (which then only zeroes the handle) and returns the original
  /// pointer.
  /// </summary>
  internal static HandleRef swigRelease(SpaceThermalData obj) {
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
  /// Finalizer path for wrappers that were never disposed; it deletes the native object only if
  /// this wrapper still owns it.
  /// </summary>
  ~SpaceThermalData() {
    Dispose(false);
  }

  /// <summary>
  /// Suppressing finalization after cleanup avoids a second, redundant pass through Dispose(false).
  /// </summary>
  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  /// <summary>
  /// With an owned handle P, the first call deletes P and zeroes the handle. Any later call sees
  /// the zero handle and does nothing.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          mte_csharpPINVOKE.delete_mte_thermal_SpaceThermalData(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// The native call can record an error instead of throwing across the boundary. The Pending check
  /// right after it turns that error into a managed exception before the caller continues.
  /// </summary>
  public string id {
    set {
      mte_csharpPINVOKE.mte_thermal_SpaceThermalData_id_set(swigCPtr, value);
      if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      string ret = mte_csharpPINVOKE.mte_thermal_SpaceThermalData_id_get(swigCPtr);
      // Also checked after the read, so a failed native get throws instead of returning the
      // string.
      if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public string description {
    set {
      mte_csharpPINVOKE.mte_thermal_SpaceThermalData_description_set(swigCPtr, value);
      if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      string ret = mte_csharpPINVOKE.mte_thermal_SpaceThermalData_description_get(swigCPtr);
      if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// The getter returns null for a zero native pointer, otherwise a StringVector wrapper created
  /// with ownership false. The setter sends the vector's handle, or a zero handle for null.
  /// </summary>
  public ixrarix.std.StringVector air_exchanges {
    set {
      mte_csharpPINVOKE.mte_thermal_SpaceThermalData_air_exchanges_set(swigCPtr, ixrarix.std.StringVector.getCPtr(value));
    } 
    get {
      IntPtr cPtr = mte_csharpPINVOKE.mte_thermal_SpaceThermalData_air_exchanges_get(swigCPtr);
      return (cPtr == IntPtr.Zero) ? null : new ixrarix.std.StringVector(cPtr, false);
    } 
  }

  /// <summary>
  /// Marshaled the same way as air_exchanges; unlike the string properties, no pending-exception
  /// check follows either call.
  /// </summary>
  public ixrarix.std.StringVector gains {
    set {
      mte_csharpPINVOKE.mte_thermal_SpaceThermalData_gains_set(swigCPtr, ixrarix.std.StringVector.getCPtr(value));
    } 
    get {
      IntPtr cPtr = mte_csharpPINVOKE.mte_thermal_SpaceThermalData_gains_get(swigCPtr);
      return (cPtr == IntPtr.Zero) ? null : new ixrarix.std.StringVector(cPtr, false);
    } 
  }

  /// <summary>
  /// system_id, aux_system_id and dhw_system_id are separate native fields; setting one never
  /// changes the others.
  /// </summary>
  public string system_id {
    set {
      mte_csharpPINVOKE.mte_thermal_SpaceThermalData_system_id_set(swigCPtr, value);
      if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      string ret = mte_csharpPINVOKE.mte_thermal_SpaceThermalData_system_id_get(swigCPtr);
      if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public string aux_system_id {
    set {
      mte_csharpPINVOKE.mte_thermal_SpaceThermalData_aux_system_id_set(swigCPtr, value);
      if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      string ret = mte_csharpPINVOKE.mte_thermal_SpaceThermalData_aux_system_id_get(swigCPtr);
      if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public string dhw_system_id {
    set {
      mte_csharpPINVOKE.mte_thermal_SpaceThermalData_dhw_system_id_set(swigCPtr, value);
      if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      string ret = mte_csharpPINVOKE.mte_thermal_SpaceThermalData_dhw_system_id_get(swigCPtr);
      if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// Like the other id strings, the value is marshaled again on every get, so each read is a native
  /// call.
  /// </summary>
  public string aux_plant_independent_profile_id {
    set {
      mte_csharpPINVOKE.mte_thermal_SpaceThermalData_aux_plant_independent_profile_id_set(swigCPtr, value);
      if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      string ret = mte_csharpPINVOKE.mte_thermal_SpaceThermalData_aux_plant_independent_profile_id_get(swigCPtr);
      if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public string dhw_profile_id {
    set {
      mte_csharpPINVOKE.mte_thermal_SpaceThermalData_dhw_profile_id_set(swigCPtr, value);
      if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      string ret = mte_csharpPINVOKE.mte_thermal_SpaceThermalData_dhw_profile_id_get(swigCPtr);
      if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public string system_air_variation_profile_id {
    set {
      mte_csharpPINVOKE.mte_thermal_SpaceThermalData_system_air_variation_profile_id_set(swigCPtr, value);
      if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      string ret = mte_csharpPINVOKE.mte_thermal_SpaceThermalData_system_air_variation_profile_id_get(swigCPtr);
      if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// Doubles pass through unchanged; this wrapper applies no range or NaN check.
  /// </summary>
  public double ret_air_plenum_heating_setpoint_offset {
    set {
      mte_csharpPINVOKE.mte_thermal_SpaceThermalData_ret_air_plenum_heating_setpoint_offset_set(swigCPtr, value);
    } 
    get {
      double ret = mte_csharpPINVOKE.mte_thermal_SpaceThermalData_ret_air_plenum_heating_setpoint_offset_get(swigCPtr);
      return ret;
    } 
  }

  public double ret_air_plenum_cooling_setpoint_offset {
    set {
      mte_csharpPINVOKE.mte_thermal_SpaceThermalData_ret_air_plenum_cooling_setpoint_offset_set(swigCPtr, value);
    } 
    get {
      double ret = mte_csharpPINVOKE.mte_thermal_SpaceThermalData_ret_air_plenum_cooling_setpoint_offset_get(swigCPtr);
      return ret;
    } 
  }

  /// <summary>
  /// Stored as given; the wrapper does not clamp it to any range such as 0 to 1.
  /// </summary>
  public double solar_reflected_fraction {
    set {
      mte_csharpPINVOKE.mte_thermal_SpaceThermalData_solar_reflected_fraction_set(swigCPtr, value);
    } 
    get {
      double ret = mte_csharpPINVOKE.mte_thermal_SpaceThermalData_solar_reflected_fraction_get(swigCPtr);
      return ret;
    } 
  }

  public double furniture_mass_factor {
    set {
      mte_csharpPINVOKE.mte_thermal_SpaceThermalData_furniture_mass_factor_set(swigCPtr, value);
    } 
    get {
      double ret = mte_csharpPINVOKE.mte_thermal_SpaceThermalData_furniture_mass_factor_get(swigCPtr);
      return ret;
    } 
  }

  public double winter_indoor_design_temp {
    set {
      mte_csharpPINVOKE.mte_thermal_SpaceThermalData_winter_indoor_design_temp_set(swigCPtr, value);
    } 
    get {
      double ret = mte_csharpPINVOKE.mte_thermal_SpaceThermalData_winter_indoor_design_temp_get(swigCPtr);
      return ret;
    } 
  }

  public double dhw {
    set {
      mte_csharpPINVOKE.mte_thermal_SpaceThermalData_dhw_set(swigCPtr, value);
    } 
    get {
      double ret = mte_csharpPINVOKE.mte_thermal_SpaceThermalData_dhw_get(swigCPtr);
      return ret;
    } 
  }

  /// <summary>
  /// The min and max design temperatures are separate fields, and nothing in this wrapper compares
  /// them.
  /// </summary>
  public double summer_min_design_temp {
    set {
      mte_csharpPINVOKE.mte_thermal_SpaceThermalData_summer_min_design_temp_set(swigCPtr, value);
    } 
    get {
      double ret = mte_csharpPINVOKE.mte_thermal_SpaceThermalData_summer_min_design_temp_get(swigCPtr);
      return ret;
    } 
  }

  public double summer_max_design_temp {
    set {
      mte_csharpPINVOKE.mte_thermal_SpaceThermalData_summer_max_design_temp_set(swigCPtr, value);
    } 
    get {
      double ret = mte_csharpPINVOKE.mte_thermal_SpaceThermalData_summer_max_design_temp_get(swigCPtr);
      return ret;
    } 
  }

  /// <summary>
  /// The saturation bounds are written independently, in the same way as the temperature pair.
  /// </summary>
  public double summer_min_percent_sat {
    set {
      mte_csharpPINVOKE.mte_thermal_SpaceThermalData_summer_min_percent_sat_set(swigCPtr, value);
    } 
    get {
      double ret = mte_csharpPINVOKE.mte_thermal_SpaceThermalData_summer_min_percent_sat_get(swigCPtr);
      return ret;
    } 
  }

  public double summer_max_percent_sat {
    set {
      mte_csharpPINVOKE.mte_thermal_SpaceThermalData_summer_max_percent_sat_set(swigCPtr, value);
    } 
    get {
      double ret = mte_csharpPINVOKE.mte_thermal_SpaceThermalData_summer_max_percent_sat_get(swigCPtr);
      return ret;
    } 
  }

  /// <summary>
  /// Booleans go to the native setter as given; no other property here is tied to this flag.
  /// </summary>
  public bool mech_supply {
    set {
      mte_csharpPINVOKE.mte_thermal_SpaceThermalData_mech_supply_set(swigCPtr, value);
    } 
    get {
      bool ret = mte_csharpPINVOKE.mte_thermal_SpaceThermalData_mech_supply_get(swigCPtr);
      return ret;
    } 
  }

  public double vent_sfp_supply {
    set {
      mte_csharpPINVOKE.mte_thermal_SpaceThermalData_vent_sfp_supply_set(swigCPtr, value);
    } 
    get {
      double ret = mte_csharpPINVOKE.mte_thermal_SpaceThermalData_vent_sfp_supply_get(swigCPtr);
      return ret;
    } 
  }

  public bool mech_exhaust {
    set {
      mte_csharpPINVOKE.mte_thermal_SpaceThermalData_mech_exhaust_set(swigCPtr, value);
    } 
    get {
      bool ret = mte_csharpPINVOKE.mte_thermal_SpaceThermalData_mech_exhaust_get(swigCPtr);
      return ret;
    } 
  }

  public double vent_sfp_exhaust {
    set {
      mte_csharpPINVOKE.mte_thermal_SpaceThermalData_vent_sfp_exhaust_set(swigCPtr, value);
    } 
    get {
      double ret = mte_csharpPINVOKE.mte_thermal_SpaceThermalData_vent_sfp_exhaust_get(swigCPtr);
      return ret;
    } 
  }

  public double mech_exhaust_ach {
    set {
      mte_csharpPINVOKE.mte_thermal_SpaceThermalData_mech_exhaust_ach_set(swigCPtr, value);
    } 
    get {
      double ret = mte_csharpPINVOKE.mte_thermal_SpaceThermalData_mech_exhaust_ach_get(swigCPtr);
      return ret;
    } 
  }

  /// <summary>
  /// The enum is sent as its int value, and the getter casts the returned int back. C# enum casts
  /// do not validate, so a native value with no matching member comes back as an undefined
  /// FlowrateUnits instead of throwing.
  /// </summary>
  public FlowrateUnits mech_exhaust_mode {
    set {
      mte_csharpPINVOKE.mte_thermal_SpaceThermalData_mech_exhaust_mode_set(swigCPtr, (int)value);
    } 
    get {
      FlowrateUnits ret = (FlowrateUnits)mte_csharpPINVOKE.mte_thermal_SpaceThermalData_mech_exhaust_mode_get(swigCPtr);
      return ret;
    } 
  }

  /// <summary>
  /// flowrate and flowrate_mode are stored separately; changing the mode through this wrapper does
  /// not alter the number.
  /// </summary>
  public double flowrate {
    set {
      mte_csharpPINVOKE.mte_thermal_SpaceThermalData_flowrate_set(swigCPtr, value);
    } 
    get {
      double ret = mte_csharpPINVOKE.mte_thermal_SpaceThermalData_flowrate_get(swigCPtr);
      return ret;
    } 
  }

  public FlowrateUnits flowrate_mode {
    set {
      mte_csharpPINVOKE.mte_thermal_SpaceThermalData_flowrate_mode_set(swigCPtr, (int)value);
    } 
    get {
      FlowrateUnits ret = (FlowrateUnits)mte_csharpPINVOKE.mte_thermal_SpaceThermalData_flowrate_mode_get(swigCPtr);
      return ret;
    } 
  }

  /// <summary>
  /// Kept separate from freecooling_capacity_mode, in the same way flowrate is kept apart from
  /// flowrate_mode.
  /// </summary>
  public double freecooling_capacity {
    set {
      mte_csharpPINVOKE.mte_thermal_SpaceThermalData_freecooling_capacity_set(swigCPtr, value);
    } 
    get {
      double ret = mte_csharpPINVOKE.mte_thermal_SpaceThermalData_freecooling_capacity_get(swigCPtr);
      return ret;
    } 
  }

  public FlowrateUnits freecooling_capacity_mode {
    set {
      mte_csharpPINVOKE.mte_thermal_SpaceThermalData_freecooling_capacity_mode_set(swigCPtr, (int)value);
    } 
    get {
      FlowrateUnits ret = (FlowrateUnits)mte_csharpPINVOKE.mte_thermal_SpaceThermalData_freecooling_capacity_mode_get(swigCPtr);
      return ret;
    } 
  }

  /// <summary>
  /// Like every enum property here, whatever int the native side holds is returned after a plain
  /// cast. For example, 42 becomes (SpaceSubType)42 even if no member has that value.
  /// </summary>
  public SpaceSubType space_sub_type {
    set {
      mte_csharpPINVOKE.mte_thermal_SpaceThermalData_space_sub_type_set(swigCPtr, (int)value);
    } 
    get {
      SpaceSubType ret = (SpaceSubType)mte_csharpPINVOKE.mte_thermal_SpaceThermalData_space_sub_type_get(swigCPtr);
      return ret;
    } 
  }

  public HVACSystemsMethodology hvac_methodology {
    set {
      mte_csharpPINVOKE.mte_thermal_SpaceThermalData_hvac_methodology_set(swigCPtr, (int)value);
    } 
    get {
      HVACSystemsMethodology ret = (HVACSystemsMethodology)mte_csharpPINVOKE.mte_thermal_SpaceThermalData_hvac_methodology_get(swigCPtr);
      return ret;
    } 
  }

  public ConditionedFlag conditioned_flag {
    set {
      mte_csharpPINVOKE.mte_thermal_SpaceThermalData_conditioned_flag_set(swigCPtr, (int)value);
    } 
    get {
      ConditionedFlag ret = (ConditionedFlag)mte_csharpPINVOKE.mte_thermal_SpaceThermalData_conditioned_flag_get(swigCPtr);
      return ret;
    } 
  }

  public AuxPlantProfilePattern aux_plant_profile_pattern {
    set {
      mte_csharpPINVOKE.mte_thermal_SpaceThermalData_aux_plant_profile_pattern_set(swigCPtr, (int)value);
    } 
    get {
      AuxPlantProfilePattern ret = (AuxPlantProfilePattern)mte_csharpPINVOKE.mte_thermal_SpaceThermalData_aux_plant_profile_pattern_get(swigCPtr);
      return ret;
    } 
  }

  public DhwConsumptionPattern dhw_consumption_pattern {
    set {
      mte_csharpPINVOKE.mte_thermal_SpaceThermalData_dhw_consumption_pattern_set(swigCPtr, (int)value);
    } 
    get {
      DhwConsumptionPattern ret = (DhwConsumptionPattern)mte_csharpPINVOKE.mte_thermal_SpaceThermalData_dhw_consumption_pattern_get(swigCPtr);
      return ret;
    } 
  }

  public DhwConsumptionUnit dhw_consumption_unit {
    set {
      mte_csharpPINVOKE.mte_thermal_SpaceThermalData_dhw_consumption_unit_set(swigCPtr, (int)value);
    } 
    get {
      DhwConsumptionUnit ret = (DhwConsumptionUnit)mte_csharpPINVOKE.mte_thermal_SpaceThermalData_dhw_consumption_unit_get(swigCPtr);
      return ret;
    } 
  }

  /// <summary>
  /// A plain bool with no pending-exception check, since only the string accessors are checked.
  /// </summary>
  public bool dhw_room_level_setting {
    set {
      mte_csharpPINVOKE.mte_thermal_SpaceThermalData_dhw_room_level_setting_set(swigCPtr, value);
    } 
    get {
      bool ret = mte_csharpPINVOKE.mte_thermal_SpaceThermalData_dhw_room_level_setting_get(swigCPtr);
      return ret;
    } 
  }

  /// <summary>
  /// Each get returns a new ConditionSettings wrapper created with ownership false, or null for a
  /// zero pointer. Two reads therefore give two distinct wrapper objects.
  /// </summary>
  public ConditionSettings heating {
    set {
      mte_csharpPINVOKE.mte_thermal_SpaceThermalData_heating_set(swigCPtr, ConditionSettings.getCPtr(value));
    } 
    get {
      IntPtr cPtr = mte_csharpPINVOKE.mte_thermal_SpaceThermalData_heating_get(swigCPtr);
      return (cPtr == IntPtr.Zero) ? null : new ConditionSettings(cPtr, false);
    } 
  }

  /// <summary>
  /// Handled like heating; the setter sends ConditionSettings.getCPtr(value), which is a zero
  /// handle for null.
  /// </summary>
  public ConditionSettings cooling {
    set {
      mte_csharpPINVOKE.mte_thermal_SpaceThermalData_cooling_set(swigCPtr, ConditionSettings.getCPtr(value));
    } 
    get {
      IntPtr cPtr = mte_csharpPINVOKE.mte_thermal_SpaceThermalData_cooling_get(swigCPtr);
      return (cPtr == IntPtr.Zero) ? null : new ConditionSettings(cPtr, false);
    } 
  }

  public SupplyConditionType supply_condition_type {
    set {
      mte_csharpPINVOKE.mte_thermal_SpaceThermalData_supply_condition_type_set(swigCPtr, (int)value);
    } 
    get {
      SupplyConditionType ret = (SupplyConditionType)mte_csharpPINVOKE.mte_thermal_SpaceThermalData_supply_condition_type_get(swigCPtr);
      return ret;
    } 
  }

  /// <summary>
  /// A string field with the same pending-exception checks after both set and get as id.
  /// </summary>
  public string supply_condition_profile_id {
    set {
      mte_csharpPINVOKE.mte_thermal_SpaceThermalData_supply_condition_profile_id_set(swigCPtr, value);
      if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      string ret = mte_csharpPINVOKE.mte_thermal_SpaceThermalData_supply_condition_profile_id_get(swigCPtr);
      if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// Passed straight through as a bool.
  /// </summary>
  public bool included_in_floor_area {
    set {
      mte_csharpPINVOKE.mte_thermal_SpaceThermalData_included_in_floor_area_set(swigCPtr, value);
    } 
    get {
      bool ret = mte_csharpPINVOKE.mte_thermal_SpaceThermalData_included_in_floor_area_get(swigCPtr);
      return ret;
    } 
  }

  /// <summary>
  /// clo_min and clo_max are independent doubles; the wrapper does not order them.
  /// </summary>
  public double clo_min {
    set {
      mte_csharpPINVOKE.mte_thermal_SpaceThermalData_clo_min_set(swigCPtr, value);
    } 
    get {
      double ret = mte_csharpPINVOKE.mte_thermal_SpaceThermalData_clo_min_get(swigCPtr);
      return ret;
    } 
  }

  public double clo_max {
    set {
      mte_csharpPINVOKE.mte_thermal_SpaceThermalData_clo_max_set(swigCPtr, value);
    } 
    get {
      double ret = mte_csharpPINVOKE.mte_thermal_SpaceThermalData_clo_max_get(swigCPtr);
      return ret;
    } 
  }

  public double met_rate {
    set {
      mte_csharpPINVOKE.mte_thermal_SpaceThermalData_met_rate_set(swigCPtr, value);
    } 
    get {
      double ret = mte_csharpPINVOKE.mte_thermal_SpaceThermalData_met_rate_get(swigCPtr);
      return ret;
    } 
  }

  /// <summary>
  /// Passed through as given, like the other doubles.
  /// </summary>
  public double nominal_air_speed {
    set {
      mte_csharpPINVOKE.mte_thermal_SpaceThermalData_nominal_air_speed_set(swigCPtr, value);
    } 
    get {
      double ret = mte_csharpPINVOKE.mte_thermal_SpaceThermalData_nominal_air_speed_get(swigCPtr);
      return ret;
    } 
  }

  /// <summary>
  /// Calls the native constructor and takes ownership, so this object must be disposed or finalized
  /// to free the native record.
  /// </summary>
  public SpaceThermalData() : this(mte_csharpPINVOKE.new_mte_thermal_SpaceThermalData(), true) {
  }

}
