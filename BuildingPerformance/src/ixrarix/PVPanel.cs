/*
 * Wraps a native photovoltaic panel description: string identifiers, Key links to a model and a
 * meter, a class enum, geometry, and efficiency and loss factors as doubles. String properties
 * rethrow any exception the native call leaves pending, while numeric and enum properties pass
 * values straight through without range checks. The public constructor creates and owns the native
 * panel. getCPtr lends the handle to other native calls, swigRelease gives ownership away, and
 * Dispose or the finalizer deletes the panel at most once.
 */
namespace ixrarix {
namespace mte {
namespace renewables {

using System;
using System.Runtime.InteropServices;

public class PVPanel : IDisposable {
  /// <summary>
  /// Holds the native panel pointer with this wrapper as its owner object, keeping the wrapper
  /// alive for the length of each native call.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// Decides whether Dispose deletes the native panel. Wrappers built over borrowed pointers pass
  /// false here.
  /// </summary>
  protected bool swigCMemOwn;

  internal PVPanel(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Lets other native calls take this panel without changing ownership. A null panel maps to a
  /// zero handle, so the callee receives a null pointer.
  /// </summary>
  internal static HandleRef getCPtr(PVPanel obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// After this returns, the wrapper's handle is zero and its flag is false, so later disposal or
  /// finalization never deletes the pointer the caller now holds.
  /// </summary>
  internal static HandleRef swigRelease(PVPanel obj) {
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
  /// Runs only when Dispose was not called, because Dispose suppresses finalization.
  /// </summary>
  ~PVPanel() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    // Suppressing finalization after an explicit dispose spares the finalizer a pointless second
    // pass.
    GC.SuppressFinalize(this);
  }

  /// <summary>
  /// The flag is cleared before the native delete so that a re-entrant or repeated call cannot
  /// delete the same panel twice. Whether or not the panel was owned, the handle is zeroed
  /// afterwards.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          mte_csharpPINVOKE.delete_mte_renewables_PVPanel(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public string id {
    set {
      mte_csharpPINVOKE.mte_renewables_PVPanel_id_set(swigCPtr, value);
      // Checked after every string write, so an exception raised natively while storing the string
      // surfaces here as a managed throw.
      if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      string ret = mte_csharpPINVOKE.mte_renewables_PVPanel_id_get(swigCPtr);
      if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public Key model_id {
    set {
      // Key crosses as int in both directions. The getter's cast accepts any int, including values
      // with no named member.
      mte_csharpPINVOKE.mte_renewables_PVPanel_model_id_set(swigCPtr, (int)value);
    } 
    get {
      return (Key)mte_csharpPINVOKE.mte_renewables_PVPanel_model_id_get(swigCPtr);
    } 
  }

  public PVPanelClass pv_class {
    set {
      // The enum is sent as its underlying int.
      mte_csharpPINVOKE.mte_renewables_PVPanel_pv_class_set(swigCPtr, (int)value);
    } 
    get {
      return (PVPanelClass)mte_csharpPINVOKE.mte_renewables_PVPanel_pv_class_get(swigCPtr);
    } 
  }

  public string description {
    set {
      mte_csharpPINVOKE.mte_renewables_PVPanel_description_set(swigCPtr, value);
      if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      string ret = mte_csharpPINVOKE.mte_renewables_PVPanel_description_get(swigCPtr);
      if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public string type_id {
    set {
      mte_csharpPINVOKE.mte_renewables_PVPanel_type_id_set(swigCPtr, value);
      if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      string ret = mte_csharpPINVOKE.mte_renewables_PVPanel_type_id_get(swigCPtr);
      if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public double area {
    set {
      mte_csharpPINVOKE.mte_renewables_PVPanel_area_set(swigCPtr, value);
    } 
    get {
      return mte_csharpPINVOKE.mte_renewables_PVPanel_area_get(swigCPtr);
    } 
  }

  public double azimuth {
    set {
      mte_csharpPINVOKE.mte_renewables_PVPanel_azimuth_set(swigCPtr, value);
    } 
    get {
      return mte_csharpPINVOKE.mte_renewables_PVPanel_azimuth_get(swigCPtr);
    } 
  }

  public double inclination {
    set {
      mte_csharpPINVOKE.mte_renewables_PVPanel_inclination_set(swigCPtr, value);
    } 
    get {
      return mte_csharpPINVOKE.mte_renewables_PVPanel_inclination_get(swigCPtr);
    } 
  }

  public double shading_factor {
    set {
      mte_csharpPINVOKE.mte_renewables_PVPanel_shading_factor_set(swigCPtr, value);
    } 
    get {
      return mte_csharpPINVOKE.mte_renewables_PVPanel_shading_factor_get(swigCPtr);
    } 
  }

  public double cell_surface {
    set {
      mte_csharpPINVOKE.mte_renewables_PVPanel_cell_surface_set(swigCPtr, value);
    } 
    get {
      return mte_csharpPINVOKE.mte_renewables_PVPanel_cell_surface_get(swigCPtr);
    } 
  }

  public double geometric_concentration {
    set {
      mte_csharpPINVOKE.mte_renewables_PVPanel_geometric_concentration_set(swigCPtr, value);
    } 
    get {
      return mte_csharpPINVOKE.mte_renewables_PVPanel_geometric_concentration_get(swigCPtr);
    } 
  }

  /// <summary>
  /// Declared ulong, so the count can never be negative on the managed side.
  /// </summary>
  public ulong number_of_cells {
    set {
      mte_csharpPINVOKE.mte_renewables_PVPanel_number_of_cells_set(swigCPtr, value);
    } 
    get {
      return mte_csharpPINVOKE.mte_renewables_PVPanel_number_of_cells_get(swigCPtr);
    } 
  }

  public double power_temperature_coefficient {
    set {
      mte_csharpPINVOKE.mte_renewables_PVPanel_power_temperature_coefficient_set(swigCPtr, value);
    } 
    get {
      return mte_csharpPINVOKE.mte_renewables_PVPanel_power_temperature_coefficient_get(swigCPtr);
    } 
  }

  public double optical_efficiency {
    set {
      mte_csharpPINVOKE.mte_renewables_PVPanel_optical_efficiency_set(swigCPtr, value);
    } 
    get {
      return mte_csharpPINVOKE.mte_renewables_PVPanel_optical_efficiency_get(swigCPtr);
    } 
  }

  public double cell_efficiency {
    set {
      mte_csharpPINVOKE.mte_renewables_PVPanel_cell_efficiency_set(swigCPtr, value);
    } 
    get {
      return mte_csharpPINVOKE.mte_renewables_PVPanel_cell_efficiency_get(swigCPtr);
    } 
  }

  public double spectral_factor {
    set {
      mte_csharpPINVOKE.mte_renewables_PVPanel_spectral_factor_set(swigCPtr, value);
    } 
    get {
      return mte_csharpPINVOKE.mte_renewables_PVPanel_spectral_factor_get(swigCPtr);
    } 
  }

  public double tracking_device_power_losses {
    set {
      mte_csharpPINVOKE.mte_renewables_PVPanel_tracking_device_power_losses_set(swigCPtr, value);
    } 
    get {
      return mte_csharpPINVOKE.mte_renewables_PVPanel_tracking_device_power_losses_get(swigCPtr);
    } 
  }

  public double linear_temperature_power_factor {
    set {
      mte_csharpPINVOKE.mte_renewables_PVPanel_linear_temperature_power_factor_set(swigCPtr, value);
    } 
    get {
      return mte_csharpPINVOKE.mte_renewables_PVPanel_linear_temperature_power_factor_get(swigCPtr);
    } 
  }

  public double tracking_error {
    set {
      mte_csharpPINVOKE.mte_renewables_PVPanel_tracking_error_set(swigCPtr, value);
    } 
    get {
      return mte_csharpPINVOKE.mte_renewables_PVPanel_tracking_error_get(swigCPtr);
    } 
  }

  public Key meter_id {
    set {
      mte_csharpPINVOKE.mte_renewables_PVPanel_meter_id_set(swigCPtr, (int)value);
    } 
    get {
      return (Key)mte_csharpPINVOKE.mte_renewables_PVPanel_meter_id_get(swigCPtr);
    } 
  }

  /// <summary>
  /// Allocates a default native panel and claims ownership with true.
  /// </summary>
  public PVPanel() : this(mte_csharpPINVOKE.new_mte_renewables_PVPanel(), true) {
  }

}

}
}
}
