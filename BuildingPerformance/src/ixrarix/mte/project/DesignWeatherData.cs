/*
 * Holds five double fields of a native design-weather data entry, each property a direct get or
 * set call through mte_csharpPINVOKE with no C# caching or range checks. The public constructor
 * allocates a native object that this wrapper owns. Internal construction from a pointer may
 * instead borrow one, in which case Dispose only forgets the handle.
 */
using System;
using System.Runtime.InteropServices;

namespace ixrarix.mte.project;

public class DesignWeatherData : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal DesignWeatherData(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Returns a zero handle for null, so a null argument can still be forwarded as a handle instead
  /// of throwing.
  /// </summary>
  internal static HandleRef getCPtr(DesignWeatherData obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  internal static HandleRef swigRelease(DesignWeatherData obj) {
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

  ~DesignWeatherData() {
    Dispose(false);
  }

  /// <summary>
  /// Disposes deterministically and suppresses the finalizer, since after Dispose(true) the native
  /// object is either deleted or not owned.
  /// </summary>
  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          mte_csharpPINVOKE.delete_mte_project_DesignWeatherData(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public double min_drybulb_temp {
    set {
      // Values pass straight to the native field with no validation here. For example, a
      // min_drybulb_temp above max_drybulb_temp is stored as given.
      mte_csharpPINVOKE.mte_project_DesignWeatherData_min_drybulb_temp_set(swigCPtr, value);
    } 
    get {
      return mte_csharpPINVOKE.mte_project_DesignWeatherData_min_drybulb_temp_get(swigCPtr);
    } 
  }

  public double max_drybulb_temp {
    set {
      mte_csharpPINVOKE.mte_project_DesignWeatherData_max_drybulb_temp_set(swigCPtr, value);
    } 
    get {
      return mte_csharpPINVOKE.mte_project_DesignWeatherData_max_drybulb_temp_get(swigCPtr);
    } 
  }

  public double min_wetbulb_temp {
    set {
      mte_csharpPINVOKE.mte_project_DesignWeatherData_min_wetbulb_temp_set(swigCPtr, value);
    } 
    get {
      return mte_csharpPINVOKE.mte_project_DesignWeatherData_min_wetbulb_temp_get(swigCPtr);
    } 
  }

  public double max_wetbulb_temp {
    set {
      mte_csharpPINVOKE.mte_project_DesignWeatherData_max_wetbulb_temp_set(swigCPtr, value);
    } 
    get {
      return mte_csharpPINVOKE.mte_project_DesignWeatherData_max_wetbulb_temp_get(swigCPtr);
    } 
  }

  public double linke_turbidity_factor {
    set {
      mte_csharpPINVOKE.mte_project_DesignWeatherData_linke_turbidity_factor_set(swigCPtr, value);
    } 
    get {
      return mte_csharpPINVOKE.mte_project_DesignWeatherData_linke_turbidity_factor_get(swigCPtr);
    } 
  }

  public DesignWeatherData() : this(mte_csharpPINVOKE.new_mte_project_DesignWeatherData(), true) {
  }

}
