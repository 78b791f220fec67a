/*
 * Wraps a native generic heat source one level below HeatSource. It combines flags, a percentage
 * value and three nested records: a Boiler, general data and heat-recovery data. Nested getters
 * build a fresh non-owning wrapper on every call, so two reads give distinct managed objects over
 * the same native member. Setters pass the argument's handle to native code. Disposal deletes
 * through this class's entry point and then calls the base with ownership already cleared.
 */
namespace ixrarix.mte.hvac {
using System;
using System.Runtime.InteropServices;

public class GenericHeatSource : HeatSource {
  private HandleRef swigCPtr;

  /// <summary>
  /// The upcast pointer goes to HeatSource. The original pointer stays here for the
  /// GenericHeatSource entry points.
  /// </summary>
  internal GenericHeatSource(IntPtr cPtr, bool cMemoryOwn) : base(mte_csharpPINVOKE.mte_hvac_GenericHeatSource_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(GenericHeatSource obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  internal static HandleRef swigRelease(GenericHeatSource obj) {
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
  /// swigCMemOwn is false by the time base.Dispose runs, so the delete happens once, at this level.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          mte_csharpPINVOKE.delete_mte_hvac_GenericHeatSource(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public bool use_air_source_heat_pump { 
    set {
      mte_csharpPINVOKE.mte_hvac_GenericHeatSource_use_air_source_heat_pump_set(swigCPtr, value);
    } 
    get {
      bool ret = mte_csharpPINVOKE.mte_hvac_GenericHeatSource_use_air_source_heat_pump_get(swigCPtr);
      return ret;
    } 
  }

  public bool auto_size_air_source_heat_pump { 
    set {
      mte_csharpPINVOKE.mte_hvac_GenericHeatSource_auto_size_air_source_heat_pump_set(swigCPtr, value);
    } 
    get {
      bool ret = mte_csharpPINVOKE.mte_hvac_GenericHeatSource_auto_size_air_source_heat_pump_get(swigCPtr);
      return ret;
    } 
  }

  /// <summary>
  /// The wrapper neither scales nor bounds this value.
  /// </summary>
  public double percentage_of_heat_source_capacity { 
    set {
      mte_csharpPINVOKE.mte_hvac_GenericHeatSource_percentage_of_heat_source_capacity_set(swigCPtr, value);
    } 
    get {
      double ret = mte_csharpPINVOKE.mte_hvac_GenericHeatSource_percentage_of_heat_source_capacity_get(swigCPtr);
      return ret;
    } 
  }

  public bool has_compliance_backup { 
    set {
      mte_csharpPINVOKE.mte_hvac_GenericHeatSource_has_compliance_backup_set(swigCPtr, value);
    } 
    get {
      bool ret = mte_csharpPINVOKE.mte_hvac_GenericHeatSource_has_compliance_backup_get(swigCPtr);
      return ret;
    } 
  }

  /// <summary>
  /// Comparing returned Boiler objects with == tests managed references, not native identity,
  /// because each read builds a new wrapper.
  /// </summary>
  public Boiler backup_furnace { 
    set {
      mte_csharpPINVOKE.mte_hvac_GenericHeatSource_backup_furnace_set(swigCPtr, Boiler.getCPtr(value));
    } 
    get {
      IntPtr cPtr = mte_csharpPINVOKE.mte_hvac_GenericHeatSource_backup_furnace_get(swigCPtr);
      // Ownership false: disposing this Boiler leaves the native member alone.
      Boiler ret = (cPtr == IntPtr.Zero) ? null : new Boiler(cPtr, false);
      return ret;
    } 
  }

  /// <summary>
  /// A null native pointer comes back as null. A null argument to the setter becomes a zero handle
  /// through getCPtr.
  /// </summary>
  public HeatSourceGeneralData general_data { 
    set {
      mte_csharpPINVOKE.mte_hvac_GenericHeatSource_general_data_set(swigCPtr, HeatSourceGeneralData.getCPtr(value));
    } 
    get {
      IntPtr cPtr = mte_csharpPINVOKE.mte_hvac_GenericHeatSource_general_data_get(swigCPtr);
      HeatSourceGeneralData ret = (cPtr == IntPtr.Zero) ? null : new HeatSourceGeneralData(cPtr, false);
      return ret;
    } 
  }

  public HeatSourceHeatRecoveryData heat_recovery_data { 
    set {
      mte_csharpPINVOKE.mte_hvac_GenericHeatSource_heat_recovery_data_set(swigCPtr, HeatSourceHeatRecoveryData.getCPtr(value));
    } 
    get {
      IntPtr cPtr = mte_csharpPINVOKE.mte_hvac_GenericHeatSource_heat_recovery_data_get(swigCPtr);
      HeatSourceHeatRecoveryData ret = (cPtr == IntPtr.Zero) ? null : new HeatSourceHeatRecoveryData(cPtr, false);
      return ret;
    } 
  }

  /// <summary>
  /// Independent of use_air_source_heat_pump in this wrapper; no exclusivity between the flags is
  /// enforced here.
  /// </summary>
  public bool use_chp { 
    set {
      mte_csharpPINVOKE.mte_hvac_GenericHeatSource_use_chp_set(swigCPtr, value);
    } 
    get {
      bool ret = mte_csharpPINVOKE.mte_hvac_GenericHeatSource_use_chp_get(swigCPtr);
      return ret;
    } 
  }

  /// <summary>
  /// Creates a native heat source and owns it.
  /// </summary>
  public GenericHeatSource() : this(mte_csharpPINVOKE.new_mte_hvac_GenericHeatSource(), true) {
  }

}
}
