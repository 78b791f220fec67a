/*
 * Exposes a native design-weather record whose enums, numbers and data array are read and written
 * through mte_csharpPINVOKE calls on the held handle. Ownership follows the cMemoryOwn flag: the
 * public constructor owns the native object and later deletes it, while pointer-based construction
 * may only borrow it. Nothing is cached on the C# side, so every property access is a native call
 * and sees the current native value.
 */
using System;
using System.Runtime.InteropServices;

namespace ixrarix.mte.project;

public class DesignWeather : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal DesignWeather(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(DesignWeather obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Throws ApplicationException for a borrowing wrapper. For an owning one it drops ownership
  /// first, so the following Dispose only zeroes the handle, then returns the handle as it was
  /// before release.
  /// </summary>
  internal static HandleRef swigRelease(DesignWeather obj) {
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

  ~DesignWeather() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    lock(this) {
      // A zero handle means the wrapper is already disposed or released, so repeated Dispose calls
      // do nothing. The lock lets only one of an explicit Dispose and the finalizer see the
      // nonzero handle and delete.
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          mte_csharpPINVOKE.delete_mte_project_DesignWeather(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public DesignWeatherSource source {
    set {
      // The enum travels as its underlying int. The getter casts back without validation, so an
      // int with no named member comes back as an unnamed enum value.
      mte_csharpPINVOKE.mte_project_DesignWeather_source_set(swigCPtr, (int)value);
    } 
    get {
      return (DesignWeatherSource)mte_csharpPINVOKE.mte_project_DesignWeather_source_get(swigCPtr);
    } 
  }

  public int wmo_station_code {
    set {
      mte_csharpPINVOKE.mte_project_DesignWeather_wmo_station_code_set(swigCPtr, value);
    } 
    get {
      return mte_csharpPINVOKE.mte_project_DesignWeather_wmo_station_code_get(swigCPtr);
    } 
  }

  public double winter_design_temp {
    set {
      mte_csharpPINVOKE.mte_project_DesignWeather_winter_design_temp_set(swigCPtr, value);
    } 
    get {
      return mte_csharpPINVOKE.mte_project_DesignWeather_winter_design_temp_get(swigCPtr);
    } 
  }

  public double heating_percentile {
    set {
      mte_csharpPINVOKE.mte_project_DesignWeather_heating_percentile_set(swigCPtr, value);
    } 
    get {
      return mte_csharpPINVOKE.mte_project_DesignWeather_heating_percentile_get(swigCPtr);
    } 
  }

  public double cooling_percentile {
    set {
      mte_csharpPINVOKE.mte_project_DesignWeather_cooling_percentile_set(swigCPtr, value);
    } 
    get {
      return mte_csharpPINVOKE.mte_project_DesignWeather_cooling_percentile_get(swigCPtr);
    } 
  }

  public double time_lag {
    set {
      mte_csharpPINVOKE.mte_project_DesignWeather_time_lag_set(swigCPtr, value);
    } 
    get {
      return mte_csharpPINVOKE.mte_project_DesignWeather_time_lag_get(swigCPtr);
    } 
  }

  public TemperatureVariation temperature_variation {
    set {
      // With the default numbering of the enum below, ASHRAE is sent as 0 and Sinusoidal as 1.
      mte_csharpPINVOKE.mte_project_DesignWeather_temperature_variation_set(swigCPtr, (int)value);
    } 
    get {
      return (TemperatureVariation)mte_csharpPINVOKE.mte_project_DesignWeather_temperature_variation_get(swigCPtr);
    } 
  }

  public ixrarix.std.DesignWeatherDataArray design_weather_data {
    set {
      mte_csharpPINVOKE.mte_project_DesignWeather_design_weather_data_set(swigCPtr, ixrarix.std.DesignWeatherDataArray.getCPtr(value));
    } 
    get {
      // Null is returned for a zero pointer; otherwise a new non-owning array wrapper is made on
      // every read.
      IntPtr cPtr = mte_csharpPINVOKE.mte_project_DesignWeather_design_weather_data_get(swigCPtr);
      return (cPtr == IntPtr.Zero) ? null : new ixrarix.std.DesignWeatherDataArray(cPtr, false);
    } 
  }

  public DesignWeather() : this(mte_csharpPINVOKE.new_mte_project_DesignWeather(), true) {
  }

  public enum TemperatureVariation {
    ASHRAE,
    Sinusoidal
  }

}
