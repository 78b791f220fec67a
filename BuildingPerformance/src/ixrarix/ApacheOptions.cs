/*
 * Wraps a native options record that holds the convection, longwave radiation, air emissivity and
 * solar radiation model choices and an initial temperature. Each property reads or writes the
 * native field directly through a P/Invoke call, so nothing is cached on the managed side. The
 * public constructor allocates the native object and owns it. Dispose or the finalizer deletes it
 * at most once and then zeroes the handle.
 */
namespace ixrarix {
namespace mte {
namespace project {

using System;
using System.Runtime.InteropServices;

public class ApacheOptions : IDisposable {
  /// <summary>
  /// Native pointer paired with this wrapper, so the wrapper stays reachable until each P/Invoke
  /// call that receives it has returned.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True when this wrapper must delete the native object on disposal; false means disposal only
  /// forgets the pointer.
  /// </summary>
  protected bool swigCMemOwn;

  internal ApacheOptions(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(ApacheOptions obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Ownership hand-off: clearing the flag before Dispose makes Dispose zero the handle without
  /// deleting, so the saved pointer that is returned still refers to a live native object that the
  /// caller now owns.
  /// </summary>
  internal static HandleRef swigRelease(ApacheOptions obj) {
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

  ~ApacheOptions() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  /// <summary>
  /// The lock keeps an explicit Dispose and the finalizer from both deleting. Because the handle is
  /// zeroed afterwards, a second call finds IntPtr.Zero and does nothing.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          mte_csharpPINVOKE.delete_mte_project_ApacheOptions(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public ExternalConvectionModel external_convection_model {
    set {
      // Enums cross as int. On the way back the cast does not validate, so a native value of 7
      // with no matching member comes back as (ExternalConvectionModel)7 rather than failing.
      mte_csharpPINVOKE.mte_project_ApacheOptions_external_convection_model_set(swigCPtr, (int)value);
    } 
    get {
      return (ExternalConvectionModel)mte_csharpPINVOKE.mte_project_ApacheOptions_external_convection_model_get(swigCPtr);
    } 
  }

  public InternalConvectionModel internal_convection_model {
    set {
      mte_csharpPINVOKE.mte_project_ApacheOptions_internal_convection_model_set(swigCPtr, (int)value);
    } 
    get {
      return (InternalConvectionModel)mte_csharpPINVOKE.mte_project_ApacheOptions_internal_convection_model_get(swigCPtr);
    } 
  }

  public SkyRadiationModel sky_ground_longwave_radiation_model {
    set {
      mte_csharpPINVOKE.mte_project_ApacheOptions_sky_ground_longwave_radiation_model_set(swigCPtr, (int)value);
    } 
    get {
      return (SkyRadiationModel)mte_csharpPINVOKE.mte_project_ApacheOptions_sky_ground_longwave_radiation_model_get(swigCPtr);
    } 
  }

  public InternalAirEmissivityModel internal_air_emissivity_model {
    set {
      mte_csharpPINVOKE.mte_project_ApacheOptions_internal_air_emissivity_model_set(swigCPtr, (int)value);
    } 
    get {
      return (InternalAirEmissivityModel)mte_csharpPINVOKE.mte_project_ApacheOptions_internal_air_emissivity_model_get(swigCPtr);
    } 
  }

  public SolarRadiationModel solar_radiation_model {
    set {
      mte_csharpPINVOKE.mte_project_ApacheOptions_solar_radiation_model_set(swigCPtr, (int)value);
    } 
    get {
      return (SolarRadiationModel)mte_csharpPINVOKE.mte_project_ApacheOptions_solar_radiation_model_get(swigCPtr);
    } 
  }

  public double initial_temperature {
    set {
      mte_csharpPINVOKE.mte_project_ApacheOptions_initial_temperature_set(swigCPtr, value);
    } 
    get {
      return mte_csharpPINVOKE.mte_project_ApacheOptions_initial_temperature_get(swigCPtr);
    } 
  }

  public ApacheOptions() : this(mte_csharpPINVOKE.new_mte_project_ApacheOptions(), true) {
  }

}

}
}
}
