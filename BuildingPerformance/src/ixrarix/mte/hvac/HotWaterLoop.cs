/*
 * Exposes a native hot-water loop to C# as a HeatSource, with one property per native field. These
 * cover pumps, equipment sets, part-load ranges, heat recovery, the auxiliary boiler, autosizing,
 * and the supply, demand and secondary loops. Every accessor passes swigCPtr to a matching
 * mte_csharpPINVOKE get or set call. Nothing is cached on the managed side, so each read shows the
 * native state at that moment. Object-valued getters wrap the returned pointer without taking
 * ownership, and enum properties cross as int.
 */
using System;
using System.Runtime.InteropServices;

namespace ixrarix.mte.hvac {

public class HotWaterLoop : HeatSource {
  private HandleRef swigCPtr;

  /// <summary>
  /// The base constructor gets the pointer converted by the upcast call, while swigCPtr keeps the
  /// HotWaterLoop pointer that every accessor below uses.
  /// </summary>
  internal HotWaterLoop(IntPtr cPtr, bool cMemoryOwn) : base(mte_csharpPINVOKE.mte_hvac_HotWaterLoop_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null loop maps to a zero handle, so callers can pass an absent object to native code without
  /// a null check.
  /// </summary>
  internal static HandleRef getCPtr(HotWaterLoop obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Hands the native object to another owner. The pointer is captured, ownership is dropped so
  /// that Dispose zeroes the handle without deleting, and the captured pointer is returned. Calling
  /// it on a non-owning wrapper throws, and a null argument yields a zero handle.
  /// </summary>
  internal static HandleRef swigRelease(HotWaterLoop obj) {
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
  /// Runs under a lock on the instance, so two Dispose calls cannot interleave. After the first
  /// call, the zero handle makes later calls skip straight to base.Dispose.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // The inherited ownership flag is cleared before the delete, so it is already false when
          // base.Dispose runs.
          swigCMemOwn = false;
          mte_csharpPINVOKE.delete_mte_hvac_HotWaterLoop(swigCPtr);
        }
        // The handle is zeroed whether or not this wrapper owned the object, so a non-owning view
        // also lets go of the pointer.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  /// <summary>
  /// The setter passes the map's handle to the native setter, or a zero handle when the value is
  /// null.
  /// </summary>
  public ixrarix.std.StringToEquipmentSetData equipment_set_data_map { 
    set { 
      mte_csharpPINVOKE.mte_hvac_HotWaterLoop_equipment_set_data_map_set(swigCPtr, ixrarix.std.StringToEquipmentSetData.getCPtr(value)); 
      } 
    get { 
      // A zero pointer from native code becomes null. Any other pointer is wrapped with ownership
      // false, so disposing the returned map never deletes the native map.
      IntPtr cPtr = mte_csharpPINVOKE.mte_hvac_HotWaterLoop_equipment_set_data_map_get(swigCPtr);
      ixrarix.std.StringToEquipmentSetData ret = (cPtr == IntPtr.Zero) ? null : new ixrarix.std.StringToEquipmentSetData(cPtr, false);
      return ret;
      } 
    }

  public bool auto_distribute_derived_part_load_percent_ranges { 
    set { 
      mte_csharpPINVOKE.mte_hvac_HotWaterLoop_auto_distribute_derived_part_load_percent_ranges_set(swigCPtr, value); 
      } 
    get { 
      bool ret = mte_csharpPINVOKE.mte_hvac_HotWaterLoop_auto_distribute_derived_part_load_percent_ranges_get(swigCPtr);
      return ret;
      } 
    }

  /// <summary>
  /// Follows the same pattern as the map: a zero pointer gives null, and any other pointer gives a
  /// non-owning DoubleVector view.
  /// </summary>
  public ixrarix.std.DoubleVector part_load_range { 
    set { 
      mte_csharpPINVOKE.mte_hvac_HotWaterLoop_part_load_range_set(swigCPtr, ixrarix.std.DoubleVector.getCPtr(value)); 
      } 
    get { 
      IntPtr cPtr = mte_csharpPINVOKE.mte_hvac_HotWaterLoop_part_load_range_get(swigCPtr);
      ixrarix.std.DoubleVector ret = (cPtr == IntPtr.Zero) ? null : new ixrarix.std.DoubleVector(cPtr, false);
      return ret;
      } 
    }

  public bool allow_equipment_assignment { 
    set { 
      mte_csharpPINVOKE.mte_hvac_HotWaterLoop_allow_equipment_assignment_set(swigCPtr, value); 
      } 
    get { 
      bool ret = mte_csharpPINVOKE.mte_hvac_HotWaterLoop_allow_equipment_assignment_get(swigCPtr);
      return ret;
      } 
    }

  public bool linked_coil_swt_reset { 
    set { 
      mte_csharpPINVOKE.mte_hvac_HotWaterLoop_linked_coil_swt_reset_set(swigCPtr, value); 
      } 
    get { 
      bool ret = mte_csharpPINVOKE.mte_hvac_HotWaterLoop_linked_coil_swt_reset_get(swigCPtr);
      return ret;
      } 
    }

  /// <summary>
  /// The enum is passed as its int value and cast back on read, so a native value with no named
  /// member still comes back as that number.
  /// </summary>
  public ixrarix.mte.hvac.PreHeatingComponentLocation preheating_components_location { 
    set { 
      mte_csharpPINVOKE.mte_hvac_HotWaterLoop_preheating_components_location_set(swigCPtr, (int)value); 
      } 
    get { 
      ixrarix.mte.hvac.PreHeatingComponentLocation ret = (ixrarix.mte.hvac.PreHeatingComponentLocation)mte_csharpPINVOKE.mte_hvac_HotWaterLoop_preheating_components_location_get(swigCPtr);
      return ret;
      } 
    }

  public LoopPumpData hot_water_pump_data { 
    set { 
      mte_csharpPINVOKE.mte_hvac_HotWaterLoop_hot_water_pump_data_set(swigCPtr, LoopPumpData.getCPtr(value)); 
      } 
    get { 
      IntPtr cPtr = mte_csharpPINVOKE.mte_hvac_HotWaterLoop_hot_water_pump_data_get(swigCPtr);
      LoopPumpData ret = (cPtr == IntPtr.Zero) ? null : new LoopPumpData(cPtr, false);
      return ret;
      } 
    }

  public bool use_solar_water_heaters { 
    set { 
      mte_csharpPINVOKE.mte_hvac_HotWaterLoop_use_solar_water_heaters_set(swigCPtr, value); 
      } 
    get { 
      bool ret = mte_csharpPINVOKE.mte_hvac_HotWaterLoop_use_solar_water_heaters_get(swigCPtr);
      return ret;
      } 
    }

  public bool use_air_to_water_heat_pump { 
    set { 
      mte_csharpPINVOKE.mte_hvac_HotWaterLoop_use_air_to_water_heat_pump_set(swigCPtr, value); 
      } 
    get { 
      bool ret = mte_csharpPINVOKE.mte_hvac_HotWaterLoop_use_air_to_water_heat_pump_get(swigCPtr);
      return ret;
      } 
    }

  public bool auto_size_air_to_water_heat_pump { 
    set { 
      mte_csharpPINVOKE.mte_hvac_HotWaterLoop_auto_size_air_to_water_heat_pump_set(swigCPtr, value); 
      } 
    get { 
      bool ret = mte_csharpPINVOKE.mte_hvac_HotWaterLoop_auto_size_air_to_water_heat_pump_get(swigCPtr);
      return ret;
      } 
    }

  /// <summary>
  /// The value passes through as a raw double, and no range is enforced on this side.
  /// </summary>
  public double percentage_of_heat_source_capacity { 
    set { 
      mte_csharpPINVOKE.mte_hvac_HotWaterLoop_percentage_of_heat_source_capacity_set(swigCPtr, value); 
      } 
    get { 
      double ret = mte_csharpPINVOKE.mte_hvac_HotWaterLoop_percentage_of_heat_source_capacity_get(swigCPtr);
      return ret;
      } 
    }

  public HeatSourceGeneralData general_data { 
    set { 
      mte_csharpPINVOKE.mte_hvac_HotWaterLoop_general_data_set(swigCPtr, HeatSourceGeneralData.getCPtr(value)); 
      } 
    get { 
      IntPtr cPtr = mte_csharpPINVOKE.mte_hvac_HotWaterLoop_general_data_get(swigCPtr);
      HeatSourceGeneralData ret = (cPtr == IntPtr.Zero) ? null : new HeatSourceGeneralData(cPtr, false);
      return ret;
      } 
    }

  public HeatSourceHeatRecoveryData heat_recovery_data { 
    set { 
      mte_csharpPINVOKE.mte_hvac_HotWaterLoop_heat_recovery_data_set(swigCPtr, HeatSourceHeatRecoveryData.getCPtr(value)); 
      } 
    get { 
      IntPtr cPtr = mte_csharpPINVOKE.mte_hvac_HotWaterLoop_heat_recovery_data_get(swigCPtr);
      HeatSourceHeatRecoveryData ret = (cPtr == IntPtr.Zero) ? null : new HeatSourceHeatRecoveryData(cPtr, false);
      return ret;
      } 
    }

  public bool use_chp { 
    set { 
      mte_csharpPINVOKE.mte_hvac_HotWaterLoop_use_chp_set(swigCPtr, value); 
      } 
    get { 
      bool ret = mte_csharpPINVOKE.mte_hvac_HotWaterLoop_use_chp_get(swigCPtr);
      return ret;
      } 
    }

  public bool enable_scheduled_loads { 
    set { 
      mte_csharpPINVOKE.mte_hvac_HotWaterLoop_enable_scheduled_loads_set(swigCPtr, value); 
      } 
    get { 
      bool ret = mte_csharpPINVOKE.mte_hvac_HotWaterLoop_enable_scheduled_loads_get(swigCPtr);
      return ret;
      } 
    }

  public HvacProperties hvac_properties { 
    set { 
      mte_csharpPINVOKE.mte_hvac_HotWaterLoop_hvac_properties_set(swigCPtr, HvacProperties.getCPtr(value)); 
      } 
    get { 
      IntPtr cPtr = mte_csharpPINVOKE.mte_hvac_HotWaterLoop_hvac_properties_get(swigCPtr);
      HvacProperties ret = (cPtr == IntPtr.Zero) ? null : new HvacProperties(cPtr, false);
      return ret;
      } 
    }

  public AuxBoilerData aux_boiler_data { 
    set { 
      mte_csharpPINVOKE.mte_hvac_HotWaterLoop_aux_boiler_data_set(swigCPtr, AuxBoilerData.getCPtr(value)); 
      } 
    get { 
      IntPtr cPtr = mte_csharpPINVOKE.mte_hvac_HotWaterLoop_aux_boiler_data_get(swigCPtr);
      AuxBoilerData ret = (cPtr == IntPtr.Zero) ? null : new AuxBoilerData(cPtr, false);
      return ret;
      } 
    }

  public EquipmentAutosizing equipment_autosizing { 
    set { 
      mte_csharpPINVOKE.mte_hvac_HotWaterLoop_equipment_autosizing_set(swigCPtr, EquipmentAutosizing.getCPtr(value)); 
      } 
    get { 
      IntPtr cPtr = mte_csharpPINVOKE.mte_hvac_HotWaterLoop_equipment_autosizing_get(swigCPtr);
      EquipmentAutosizing ret = (cPtr == IntPtr.Zero) ? null : new EquipmentAutosizing(cPtr, false);
      return ret;
      } 
    }

  /// <summary>
  /// LoopPumpData also has a loop_configuration field, and this class does nothing to keep the two
  /// in step.
  /// </summary>
  public ixrarix.mte.hvac.LoopConfiguration loop_configuration { 
    set { 
      mte_csharpPINVOKE.mte_hvac_HotWaterLoop_loop_configuration_set(swigCPtr, (int)value); 
      } 
    get { 
      ixrarix.mte.hvac.LoopConfiguration ret = (ixrarix.mte.hvac.LoopConfiguration)mte_csharpPINVOKE.mte_hvac_HotWaterLoop_loop_configuration_get(swigCPtr);
      return ret;
      } 
    }

  /// <summary>
  /// supply_loop and demand_loop use the same non-owning wrap on read. On assignment they pass the
  /// value's handle, so assigning null sends a zero handle.
  /// </summary>
  public HWLSupplyLoop supply_loop { 
    set { 
      mte_csharpPINVOKE.mte_hvac_HotWaterLoop_supply_loop_set(swigCPtr, HWLSupplyLoop.getCPtr(value)); 
      } 
    get { 
      IntPtr cPtr = mte_csharpPINVOKE.mte_hvac_HotWaterLoop_supply_loop_get(swigCPtr);
      HWLSupplyLoop ret = (cPtr == IntPtr.Zero) ? null : new HWLSupplyLoop(cPtr, false);
      return ret;
      } 
    }

  public HWLDemandLoop demand_loop { 
    set { 
      mte_csharpPINVOKE.mte_hvac_HotWaterLoop_demand_loop_set(swigCPtr, HWLDemandLoop.getCPtr(value)); 
      } 
    get { 
      IntPtr cPtr = mte_csharpPINVOKE.mte_hvac_HotWaterLoop_demand_loop_get(swigCPtr);
      HWLDemandLoop ret = (cPtr == IntPtr.Zero) ? null : new HWLDemandLoop(cPtr, false);
      return ret;
      } 
    }

  /// <summary>
  /// Returns the whole array wrapper, non-owning like the other object getters, and a zero pointer
  /// gives null.
  /// </summary>
  public ixrarix.std.HWLSecondaryLoopsArray secondary_loop { 
    set { 
      mte_csharpPINVOKE.mte_hvac_HotWaterLoop_secondary_loop_set(swigCPtr, ixrarix.std.HWLSecondaryLoopsArray.getCPtr(value)); 
      } 
    get { 
      IntPtr cPtr = mte_csharpPINVOKE.mte_hvac_HotWaterLoop_secondary_loop_get(swigCPtr);
      ixrarix.std.HWLSecondaryLoopsArray ret = (cPtr == IntPtr.Zero) ? null : new ixrarix.std.HWLSecondaryLoopsArray(cPtr, false);
      return ret;
      } 
    }

  public ixrarix.mte.hvac.DesignParameterStatus design_parameter_status { 
    set { 
      mte_csharpPINVOKE.mte_hvac_HotWaterLoop_design_parameter_status_set(swigCPtr, (int)value); 
      } 
    get { 
      ixrarix.mte.hvac.DesignParameterStatus ret = (ixrarix.mte.hvac.DesignParameterStatus)mte_csharpPINVOKE.mte_hvac_HotWaterLoop_design_parameter_status_get(swigCPtr);
      return ret;
      } 
    }

  /// <summary>
  /// Creates a new native loop and takes ownership of it, so disposing this instance deletes it.
  /// </summary>
  public HotWaterLoop() : this(mte_csharpPINVOKE.new_mte_hvac_HotWaterLoop(), true) {
  }

}

}
