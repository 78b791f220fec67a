/*
 * Wraps a native component whose settings are two meter keys, a flag, a condenser enum, two
 * doubles, three SystemCurve references and a nested DxConditionData. Scalar and enum properties
 * pass values through mte_csharpPINVOKE, while object properties pass and return raw pointers.
 * Each object getter builds a fresh non-owning wrapper, so disposing one never deletes the native
 * object and two reads give two distinct C# objects. Dispose clears this class's handle before the
 * base's.
 */
namespace ixrarix.mte.hvac {

using System;
using System.Runtime.InteropServices;

public class DxCoolingSystem : Component {
  private HandleRef swigCPtr;

  /// <summary>
  /// The base gets the pointer from the native upcast call; this class keeps cPtr itself for its
  /// own property calls.
  /// </summary>
  internal DxCoolingSystem(global::System.IntPtr cPtr, bool cMemoryOwn) : base(mte_csharpPINVOKE.mte_hvac_DxCoolingSystem_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(DxCoolingSystem obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  internal static HandleRef swigRelease(DxCoolingSystem obj) {
    if (obj != null) {
      if (!obj.swigCMemOwn)
        throw new global::System.ApplicationException("Cannot release ownership as memory is not owned");
      HandleRef ptr = obj.swigCPtr;
      obj.swigCMemOwn = false;
      obj.Dispose();
      return ptr;
    }
    return new HandleRef(null, IntPtr.Zero);
  }

  /// <summary>
  /// Deletes only when owned and zeroes the handle either way, so the properties below pass a zero
  /// handle after Dispose; a second call skips the body but still reaches base.Dispose.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          mte_csharpPINVOKE.delete_mte_hvac_DxCoolingSystem(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  /// <summary>
  /// The enum travels as an int. A native value with no matching Key member still casts without
  /// error; for example, 42 comes back as (Key)42.
  /// </summary>
  public Key primary_meter { set {
      mte_csharpPINVOKE.mte_hvac_DxCoolingSystem_primary_meter_set(swigCPtr, (int)value);
    } 
    get {
      Key ret = (Key)mte_csharpPINVOKE.mte_hvac_DxCoolingSystem_primary_meter_get(swigCPtr);
      return ret;
    } 
  }

  public Key fan_meter { set {
      mte_csharpPINVOKE.mte_hvac_DxCoolingSystem_fan_meter_set(swigCPtr, (int)value);
    } 
    get {
      Key ret = (Key)mte_csharpPINVOKE.mte_hvac_DxCoolingSystem_fan_meter_get(swigCPtr);
      return ret;
    } 
  }

  public bool is_single_compressor_with_fixed_speed { set {
      mte_csharpPINVOKE.mte_hvac_DxCoolingSystem_is_single_compressor_with_fixed_speed_set(swigCPtr, value);
    } 
    get {
      bool ret = mte_csharpPINVOKE.mte_hvac_DxCoolingSystem_is_single_compressor_with_fixed_speed_get(swigCPtr);
      return ret;
    } 
  }

  public DxCoolingCondenserType condenser_type { set {
      mte_csharpPINVOKE.mte_hvac_DxCoolingSystem_condenser_type_set(swigCPtr, (int)value);
    } 
    get {
      DxCoolingCondenserType ret = (DxCoolingCondenserType)mte_csharpPINVOKE.mte_hvac_DxCoolingSystem_condenser_type_get(swigCPtr);
      return ret;
    } 
  }

  public double min_part_load_ratio { set {
      mte_csharpPINVOKE.mte_hvac_DxCoolingSystem_min_part_load_ratio_set(swigCPtr, value);
    } 
    get {
      double ret = mte_csharpPINVOKE.mte_hvac_DxCoolingSystem_min_part_load_ratio_get(swigCPtr);
      return ret;
    } 
  }

  public double fan_electric_input_ratio { set {
      mte_csharpPINVOKE.mte_hvac_DxCoolingSystem_fan_electric_input_ratio_set(swigCPtr, value);
    } 
    get {
      double ret = mte_csharpPINVOKE.mte_hvac_DxCoolingSystem_fan_electric_input_ratio_get(swigCPtr);
      return ret;
    } 
  }

  /// <summary>
  /// A null value is sent as a zero handle through SystemCurve.getCPtr. The setter keeps no C#
  /// reference to the wrapper it was given.
  /// </summary>
  public SystemCurve cooling_capacity_curve { set {
      mte_csharpPINVOKE.mte_hvac_DxCoolingSystem_cooling_capacity_curve_set(swigCPtr, SystemCurve.getCPtr(value));
    } 
    get {
      global::System.IntPtr cPtr = mte_csharpPINVOKE.mte_hvac_DxCoolingSystem_cooling_capacity_curve_get(swigCPtr);
      // A zero pointer maps to null; otherwise the wrapper is created with ownership false, so
      // disposing it leaves the native curve in place.
      SystemCurve ret = (cPtr == global::System.IntPtr.Zero) ? null : new SystemCurve(cPtr, false);
      return ret;
    } 
  }

  public SystemCurve temp_dependence_curve { set {
      mte_csharpPINVOKE.mte_hvac_DxCoolingSystem_temp_dependence_curve_set(swigCPtr, SystemCurve.getCPtr(value));
    } 
    get {
      global::System.IntPtr cPtr = mte_csharpPINVOKE.mte_hvac_DxCoolingSystem_temp_dependence_curve_get(swigCPtr);
      SystemCurve ret = (cPtr == global::System.IntPtr.Zero) ? null : new SystemCurve(cPtr, false);
      return ret;
    } 
  }

  public SystemCurve part_load_dependence_curve { set {
      mte_csharpPINVOKE.mte_hvac_DxCoolingSystem_part_load_dependence_curve_set(swigCPtr, SystemCurve.getCPtr(value));
    } 
    get {
      global::System.IntPtr cPtr = mte_csharpPINVOKE.mte_hvac_DxCoolingSystem_part_load_dependence_curve_get(swigCPtr);
      SystemCurve ret = (cPtr == global::System.IntPtr.Zero) ? null : new SystemCurve(cPtr, false);
      return ret;
    } 
  }

  /// <summary>
  /// Follows the same pattern as the curve properties, with DxConditionData as the nested type.
  /// </summary>
  public DxConditionData rated_condition { set {
      mte_csharpPINVOKE.mte_hvac_DxCoolingSystem_rated_condition_set(swigCPtr, DxConditionData.getCPtr(value));
    } 
    get {
      global::System.IntPtr cPtr = mte_csharpPINVOKE.mte_hvac_DxCoolingSystem_rated_condition_get(swigCPtr);
      DxConditionData ret = (cPtr == global::System.IntPtr.Zero) ? null : new DxConditionData(cPtr, false);
      return ret;
    } 
  }

  /// <summary>
  /// Allocates a new native object and passes true, so this wrapper owns it and Dispose deletes it.
  /// </summary>
  public DxCoolingSystem() : this(mte_csharpPINVOKE.new_mte_hvac_DxCoolingSystem(), true) {
  }

}

}
