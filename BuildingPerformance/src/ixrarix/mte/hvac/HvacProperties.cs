/*
 * Holds a set of HVAC property flags and two type selectors on a native object, reached through
 * paired get and set calls on mte_csharpPINVOKE. As a root disposable class, it owns or only views
 * its native object according to the flag passed to its constructor. HotWaterLoop hands out
 * non-owning instances from its hvac_properties getter, while the public constructor creates an
 * owning one. Every read goes to native code, so values are never stale, but each access costs a
 * native call.
 */
using System;
using System.Runtime.InteropServices;

namespace ixrarix.mte.hvac {

public class HvacProperties : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  /// <summary>
  /// Ownership is set only here. With false, Dispose zeroes the handle but never deletes.
  /// </summary>
  internal HvacProperties(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(HvacProperties obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Transfers ownership out of this instance. It throws if the instance does not own its object.
  /// Otherwise it clears the flag, disposes without deleting, and returns the pointer captured
  /// before disposal.
  /// </summary>
  internal static HandleRef swigRelease(HvacProperties obj) {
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
  /// Backs up Dispose for owning instances that are dropped without being disposed.
  /// </summary>
  ~HvacProperties() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    lock(this) {
      // A zero handle means the object was already disposed or released, so repeat calls do
      // nothing.
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // The flag is cleared before deleting, so no later call can delete the same object
          // twice.
          swigCMemOwn = false;
          mte_csharpPINVOKE.delete_mte_hvac_HvacProperties(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// Each bool flag is a direct read or write of one native field, and nothing is checked or cached
  /// here.
  /// </summary>
  public bool valve_leakage_test_data { 
    set { 
      mte_csharpPINVOKE.mte_hvac_HvacProperties_valve_leakage_test_data_set(swigCPtr, value); 
      } 
    get { 
      bool ret = mte_csharpPINVOKE.mte_hvac_HvacProperties_valve_leakage_test_data_get(swigCPtr);
      return ret;
      } 
    }

  public bool supply_water_temperature_reset_controls_data { 
    set { 
      mte_csharpPINVOKE.mte_hvac_HvacProperties_supply_water_temperature_reset_controls_data_set(swigCPtr, value); 
      } 
    get { 
      bool ret = mte_csharpPINVOKE.mte_hvac_HvacProperties_supply_water_temperature_reset_controls_data_get(swigCPtr);
      return ret;
      } 
    }

  public bool hydronic_system_variable_flow_control_data { 
    set { 
      mte_csharpPINVOKE.mte_hvac_HvacProperties_hydronic_system_variable_flow_control_data_set(swigCPtr, value); 
      } 
    get { 
      bool ret = mte_csharpPINVOKE.mte_hvac_HvacProperties_hydronic_system_variable_flow_control_data_get(swigCPtr);
      return ret;
      } 
    }

  public bool automatic_demand_shed_controls_data { 
    set { 
      mte_csharpPINVOKE.mte_hvac_HvacProperties_automatic_demand_shed_controls_data_set(swigCPtr, value); 
      } 
    get { 
      bool ret = mte_csharpPINVOKE.mte_hvac_HvacProperties_automatic_demand_shed_controls_data_get(swigCPtr);
      return ret;
      } 
    }

  public bool thermal_energy_storage_systems_data { 
    set { 
      mte_csharpPINVOKE.mte_hvac_HvacProperties_thermal_energy_storage_systems_data_set(swigCPtr, value); 
      } 
    get { 
      bool ret = mte_csharpPINVOKE.mte_hvac_HvacProperties_thermal_energy_storage_systems_data_get(swigCPtr);
      return ret;
      } 
    }

  public bool condenser_water_temperature_reset_controls_data { 
    set { 
      mte_csharpPINVOKE.mte_hvac_HvacProperties_condenser_water_temperature_reset_controls_data_set(swigCPtr, value); 
      } 
    get { 
      bool ret = mte_csharpPINVOKE.mte_hvac_HvacProperties_condenser_water_temperature_reset_controls_data_get(swigCPtr);
      return ret;
      } 
    }

  public bool energy_management_controls_system_data { 
    set { 
      mte_csharpPINVOKE.mte_hvac_HvacProperties_energy_management_controls_system_data_set(swigCPtr, value); 
      } 
    get { 
      bool ret = mte_csharpPINVOKE.mte_hvac_HvacProperties_energy_management_controls_system_data_get(swigCPtr);
      return ret;
      } 
    }

  public bool ddc_controls_data { 
    set { 
      mte_csharpPINVOKE.mte_hvac_HvacProperties_ddc_controls_data_set(swigCPtr, value); 
      } 
    get { 
      bool ret = mte_csharpPINVOKE.mte_hvac_HvacProperties_ddc_controls_data_get(swigCPtr);
      return ret;
      } 
    }

  /// <summary>
  /// Enum values travel as int, and any int read back is cast even if it names no member of
  /// CoolingTowerType.
  /// </summary>
  public ixrarix.mte.hvac.CoolingTowerType cooling_tower_type { 
    set { 
      mte_csharpPINVOKE.mte_hvac_HvacProperties_cooling_tower_type_set(swigCPtr, (int)value); 
      } 
    get { 
      ixrarix.mte.hvac.CoolingTowerType ret = (ixrarix.mte.hvac.CoolingTowerType)mte_csharpPINVOKE.mte_hvac_HvacProperties_cooling_tower_type_get(swigCPtr);
      return ret;
      } 
    }

  /// <summary>
  /// fan_type follows the same int round trip.
  /// </summary>
  public ixrarix.mte.hvac.HvacFanType fan_type { 
    set { 
      mte_csharpPINVOKE.mte_hvac_HvacProperties_fan_type_set(swigCPtr, (int)value); 
      } 
    get { 
      ixrarix.mte.hvac.HvacFanType ret = (ixrarix.mte.hvac.HvacFanType)mte_csharpPINVOKE.mte_hvac_HvacProperties_fan_type_get(swigCPtr);
      return ret;
      } 
    }

  /// <summary>
  /// Allocates a new native object and owns it.
  /// </summary>
  public HvacProperties() : this(mte_csharpPINVOKE.new_mte_hvac_HvacProperties(), true) {
  }

}

}
