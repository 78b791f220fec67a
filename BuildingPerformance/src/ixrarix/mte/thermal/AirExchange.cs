/*
 * Wraps a native air-exchange record and exposes its type, units, maximum rate and variation
 * profile id. Each property is a separate get or set call on the native object, so nothing is
 * cached in managed memory. Enum members cross as ints, and the string property rethrows any
 * exception left pending by the native call. The public constructor creates and owns the native
 * object.
 */
namespace ixrarix.mte.thermal {

using System;
using System.Runtime.InteropServices;

public class AirExchange : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal AirExchange(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(AirExchange obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~AirExchange() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          mte_csharpPINVOKE.delete_mte_thermal_AirExchange(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public AirExchangeType type {
    set {
      mte_csharpPINVOKE.mte_thermal_AirExchange_type_set(swigCPtr, (int)value);
    } 
    get {
      AirExchangeType ret = (AirExchangeType)mte_csharpPINVOKE.mte_thermal_AirExchange_type_get(swigCPtr);
      return ret;
    } 
  }

  public AirExchangeAirChangeUnits air_change_units {
    set {
      // The units enum is sent as an int; its only member, AirChanges, is 0, so setting AirChanges
      // passes 0 to the native setter.
      mte_csharpPINVOKE.mte_thermal_AirExchange_air_change_units_set(swigCPtr, (int)value);
    } 
    get {
      AirExchangeAirChangeUnits ret = (AirExchangeAirChangeUnits)mte_csharpPINVOKE.mte_thermal_AirExchange_air_change_units_get(swigCPtr);
      return ret;
    } 
  }

  public double max_air_change_rate {
    set {
      // The double is handed to the native setter without any range check in managed code.
      mte_csharpPINVOKE.mte_thermal_AirExchange_max_air_change_rate_set(swigCPtr, value);
    } 
    get {
      double ret = mte_csharpPINVOKE.mte_thermal_AirExchange_max_air_change_rate_get(swigCPtr);
      return ret;
    } 
  }

  public string variation_profile_id {
    set {
      mte_csharpPINVOKE.mte_thermal_AirExchange_variation_profile_id_set(swigCPtr, value);
      // A pending exception from the native setter is rethrown here, so a failed assignment does
      // not pass silently.
      if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      string ret = mte_csharpPINVOKE.mte_thermal_AirExchange_variation_profile_id_get(swigCPtr);
      // The getter checks for a pending exception before returning, so a failed read throws
      // instead of returning a value.
      if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public AirExchange() : this(mte_csharpPINVOKE.new_mte_thermal_AirExchange(), true) {
  }

}

}
