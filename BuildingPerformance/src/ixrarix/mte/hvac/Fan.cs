/*
 * Wraps a native fan component derived from Component. The constructor hands the base class an
 * upcast pointer and keeps the original pointer for fan-specific calls, so two handles refer to
 * the same native object. Fan properties are plain P/Invoke get/set pairs. Enums cross the
 * boundary as int, and the curve array comes back as a non-owning view. Disposal deletes through
 * the Fan entry point first and then lets the base drop its own handle.
 */
namespace ixrarix.mte.hvac {
using System;
using System.Runtime.InteropServices;

public class Fan : Component {
  /// <summary>
  /// Pointer typed for the Fan entry points. The base class keeps its own upcast handle separately.
  /// </summary>
  private HandleRef swigCPtr;

  /// <summary>
  /// The upcast converts the pointer to the base view before Component stores it. Ownership is
  /// recorded once, in the inherited swigCMemOwn that swigRelease and Dispose here read and clear.
  /// </summary>
  internal Fan(IntPtr cPtr, bool cMemoryOwn) : base(mte_csharpPINVOKE.mte_hvac_Fan_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(Fan obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  internal static HandleRef swigRelease(Fan obj) {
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
  /// The inherited flag is cleared before delete_mte_hvac_Fan. When base.Dispose runs, it therefore
  /// sees swigCMemOwn already false, and the native object is deleted once, through the most
  /// derived entry point.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          mte_csharpPINVOKE.delete_mte_hvac_Fan(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  /// <summary>
  /// Enum values go out as int. The cast back in the getter does no range check, so an unknown
  /// native value yields an unnamed FanType value rather than an exception.
  /// </summary>
  public FanType fan_type { 
    set {
      mte_csharpPINVOKE.mte_hvac_Fan_fan_type_set(swigCPtr, (int)value);
    } 
    get {
      FanType ret = (FanType)mte_csharpPINVOKE.mte_hvac_Fan_fan_type_get(swigCPtr);
      return ret;
    } 
  }

  /// <summary>
  /// Same int round trip as fan_type, applied to Key, again with no check that the value is a
  /// defined member.
  /// </summary>
  public Key meter_id { 
    set {
      mte_csharpPINVOKE.mte_hvac_Fan_meter_id_set(swigCPtr, (int)value);
    } 
    get {
      Key ret = (Key)mte_csharpPINVOKE.mte_hvac_Fan_meter_id_get(swigCPtr);
      return ret;
    } 
  }

  public double motor_airstream_pickup_factor { 
    set {
      mte_csharpPINVOKE.mte_hvac_Fan_motor_airstream_pickup_factor_set(swigCPtr, value);
    } 
    get {
      double ret = mte_csharpPINVOKE.mte_hvac_Fan_motor_airstream_pickup_factor_get(swigCPtr);
      return ret;
    } 
  }

  public double oversizing_factor { 
    set {
      mte_csharpPINVOKE.mte_hvac_Fan_oversizing_factor_set(swigCPtr, value);
    } 
    get {
      double ret = mte_csharpPINVOKE.mte_hvac_Fan_oversizing_factor_get(swigCPtr);
      return ret;
    } 
  }

  public double design_flow_rate { 
    set {
      mte_csharpPINVOKE.mte_hvac_Fan_design_flow_rate_set(swigCPtr, value);
    } 
    get {
      double ret = mte_csharpPINVOKE.mte_hvac_Fan_design_flow_rate_get(swigCPtr);
      return ret;
    } 
  }

  public double design_total_pressure { 
    set {
      mte_csharpPINVOKE.mte_hvac_Fan_design_total_pressure_set(swigCPtr, value);
    } 
    get {
      double ret = mte_csharpPINVOKE.mte_hvac_Fan_design_total_pressure_get(swigCPtr);
      return ret;
    } 
  }

  public double design_fan_efficiency { 
    set {
      mte_csharpPINVOKE.mte_hvac_Fan_design_fan_efficiency_set(swigCPtr, value);
    } 
    get {
      double ret = mte_csharpPINVOKE.mte_hvac_Fan_design_fan_efficiency_get(swigCPtr);
      return ret;
    } 
  }

  public double design_motor_efficiency { 
    set {
      mte_csharpPINVOKE.mte_hvac_Fan_design_motor_efficiency_set(swigCPtr, value);
    } 
    get {
      double ret = mte_csharpPINVOKE.mte_hvac_Fan_design_motor_efficiency_get(swigCPtr);
      return ret;
    } 
  }

  /// <summary>
  /// The getter wraps the native member with ownership false, so disposing the returned array does
  /// not free it. The view keeps only a raw pointer and no reference to this fan. The setter passes
  /// the array's handle, and null becomes a zero handle.
  /// </summary>
  public ixrarix.std.FanCharacteristicCurveElementsArray characteristic_curve { 
    set {
      mte_csharpPINVOKE.mte_hvac_Fan_characteristic_curve_set(swigCPtr, ixrarix.std.FanCharacteristicCurveElementsArray.getCPtr(value));
    } 
    get {
      IntPtr cPtr = mte_csharpPINVOKE.mte_hvac_Fan_characteristic_curve_get(swigCPtr);
      ixrarix.std.FanCharacteristicCurveElementsArray ret = (cPtr == IntPtr.Zero) ? null : new ixrarix.std.FanCharacteristicCurveElementsArray(cPtr, false);
      return ret;
    } 
  }

  public SystemLink system_link { 
    set {
      mte_csharpPINVOKE.mte_hvac_Fan_system_link_set(swigCPtr, (int)value);
    } 
    get {
      SystemLink ret = (SystemLink)mte_csharpPINVOKE.mte_hvac_Fan_system_link_get(swigCPtr);
      return ret;
    } 
  }

  /// <summary>
  /// Creates a new native fan and owns it.
  /// </summary>
  public Fan() : this(mte_csharpPINVOKE.new_mte_hvac_Fan(), true) {
  }

}

}
