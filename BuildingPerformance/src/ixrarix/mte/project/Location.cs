/*
 * Represents a project location as a native object: coordinates and air properties as doubles,
 * enum settings passed as ints, and nested weather, reflectance, time-correction, design-weather
 * and calendar objects. Object-valued getters return new wrappers that borrow the native
 * sub-object. Setters forward the handle of the supplied wrapper through its getCPtr, with null
 * becoming a zero handle. The public constructor owns the native location. Every access goes to
 * native code; nothing is cached here.
 */
using System;
using System.Runtime.InteropServices;

namespace ixrarix.mte.project;

public class Location : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal Location(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    // The HandleRef records this wrapper as the handle's owner, so the garbage collector cannot
    // finalize it while a native call is using the pointer.
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(Location obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Hands ownership to the caller. Borrowing wrappers throw; owning ones clear the flag, zero
  /// their handle through Dispose without deleting, and return the original handle.
  /// </summary>
  internal static HandleRef swigRelease(Location obj) {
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

  ~Location() {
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
          mte_csharpPINVOKE.delete_mte_project_Location(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public Key model_id {
    set {
      // Key is sent as its int value and cast back on read without any check that the value is
      // defined.
      mte_csharpPINVOKE.mte_project_Location_model_id_set(swigCPtr, (int)value);
    } 
    get {
      return (Key)mte_csharpPINVOKE.mte_project_Location_model_id_get(swigCPtr);
    } 
  }

  public LocationDescription weather_location {
    set {
      // A null value is forwarded as a zero handle. The wrapper passed in keeps its own ownership
      // flag, since this setter does not change it.
      mte_csharpPINVOKE.mte_project_Location_weather_location_set(swigCPtr, LocationDescription.getCPtr(value));
    } 
    get {
      IntPtr cPtr = mte_csharpPINVOKE.mte_project_Location_weather_location_get(swigCPtr);
      // A zero pointer gives null. Otherwise a fresh non-owning LocationDescription is made, so
      // two reads give two distinct C# objects for the same native member, and disposing either
      // frees nothing.
      return (cPtr == IntPtr.Zero) ? null : new LocationDescription(cPtr, false);
    } 
  }

  public double latitude {
    set {
      mte_csharpPINVOKE.mte_project_Location_latitude_set(swigCPtr, value);
    } 
    get {
      return mte_csharpPINVOKE.mte_project_Location_latitude_get(swigCPtr);
    } 
  }

  public double longitude {
    set {
      mte_csharpPINVOKE.mte_project_Location_longitude_set(swigCPtr, value);
    } 
    get {
      return mte_csharpPINVOKE.mte_project_Location_longitude_get(swigCPtr);
    } 
  }

  public double elevation {
    set {
      mte_csharpPINVOKE.mte_project_Location_elevation_set(swigCPtr, value);
    } 
    get {
      return mte_csharpPINVOKE.mte_project_Location_elevation_get(swigCPtr);
    } 
  }

  public double standard_meridian {
    set {
      mte_csharpPINVOKE.mte_project_Location_standard_meridian_set(swigCPtr, value);
    } 
    get {
      return mte_csharpPINVOKE.mte_project_Location_standard_meridian_get(swigCPtr);
    } 
  }

  public double external_co2_concentration {
    set {
      mte_csharpPINVOKE.mte_project_Location_external_co2_concentration_set(swigCPtr, value);
    } 
    get {
      return mte_csharpPINVOKE.mte_project_Location_external_co2_concentration_get(swigCPtr);
    } 
  }

  public double reference_air_density {
    set {
      mte_csharpPINVOKE.mte_project_Location_reference_air_density_set(swigCPtr, value);
    } 
    get {
      return mte_csharpPINVOKE.mte_project_Location_reference_air_density_get(swigCPtr);
    } 
  }

  public TerrainType terrain_type {
    set {
      // TerrainType and WindExposure travel the same way as model_id, as ints cast in each
      // direction.
      mte_csharpPINVOKE.mte_project_Location_terrain_type_set(swigCPtr, (int)value);
    } 
    get {
      return (TerrainType)mte_csharpPINVOKE.mte_project_Location_terrain_type_get(swigCPtr);
    } 
  }

  public WindExposure wind_exposure {
    set {
      mte_csharpPINVOKE.mte_project_Location_wind_exposure_set(swigCPtr, (int)value);
    } 
    get {
      return (WindExposure)mte_csharpPINVOKE.mte_project_Location_wind_exposure_get(swigCPtr);
    } 
  }

  public Weather weather {
    set {
      mte_csharpPINVOKE.mte_project_Location_weather_set(swigCPtr, Weather.getCPtr(value));
    } 
    get {
      IntPtr cPtr = mte_csharpPINVOKE.mte_project_Location_weather_get(swigCPtr);
      // The Weather, GroundReflectance, TimeCorrection, DesignWeather and Calendar getters all
      // follow this pattern: null on a zero pointer, otherwise a new borrowing wrapper.
      return (cPtr == IntPtr.Zero) ? null : new Weather(cPtr, false);
    } 
  }

  public GroundReflectance ground_reflectance {
    set {
      mte_csharpPINVOKE.mte_project_Location_ground_reflectance_set(swigCPtr, GroundReflectance.getCPtr(value));
    } 
    get {
      IntPtr cPtr = mte_csharpPINVOKE.mte_project_Location_ground_reflectance_get(swigCPtr);
      return (cPtr == IntPtr.Zero) ? null : new GroundReflectance(cPtr, false);
    } 
  }

  public TimeCorrection time_correction {
    set {
      mte_csharpPINVOKE.mte_project_Location_time_correction_set(swigCPtr, TimeCorrection.getCPtr(value));
    } 
    get {
      IntPtr cPtr = mte_csharpPINVOKE.mte_project_Location_time_correction_get(swigCPtr);
      return (cPtr == IntPtr.Zero) ? null : new TimeCorrection(cPtr, false);
    } 
  }

  public DesignWeather design_weather {
    set {
      mte_csharpPINVOKE.mte_project_Location_design_weather_set(swigCPtr, DesignWeather.getCPtr(value));
    } 
    get {
      IntPtr cPtr = mte_csharpPINVOKE.mte_project_Location_design_weather_get(swigCPtr);
      return (cPtr == IntPtr.Zero) ? null : new DesignWeather(cPtr, false);
    } 
  }

  public Calendar calendar {
    set {
      mte_csharpPINVOKE.mte_project_Location_calendar_set(swigCPtr, Calendar.getCPtr(value));
    } 
    get {
      IntPtr cPtr = mte_csharpPINVOKE.mte_project_Location_calendar_get(swigCPtr);
      return (cPtr == IntPtr.Zero) ? null : new Calendar(cPtr, false);
    } 
  }

  public Location() : this(mte_csharpPINVOKE.new_mte_project_Location(), true) {
  }

}
