/*
 * Wraps a native record of surface values: emissivities, surface resistances, solar absorptivity
 * and a thermal bridging coefficient, three of which sit beside bool properties named with
 * _default. Every property is a direct get or set through mte_csharpPINVOKE on swigCPtr. There is
 * no pending-exception check and no link between a value and its flag on this side. An owned
 * pointer goes to delete_mte_cdb_ConstructionShared once, on Dispose or finalization.
 */
namespace ixrarix.mte.cdb {

using System;
using System.Runtime.InteropServices;

public class ConstructionShared : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  /// <summary>
  /// Construction.common builds these with ownership false, so such wrappers never delete the
  /// pointer.
  /// </summary>
  internal ConstructionShared(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(ConstructionShared obj) {
    // This lets the setter of Construction.common pass null as a zero handle.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  internal static HandleRef swigRelease(ConstructionShared obj) {
    if (obj != null) {
      if (!obj.swigCMemOwn)
        throw new ApplicationException("Cannot release ownership as memory is not owned");
      HandleRef ptr = obj.swigCPtr;
      // Clearing the flag before Dispose turns Dispose into a plain zeroing of the handle.
      obj.swigCMemOwn = false;
      obj.Dispose();
      return ptr;
    } else {
      return new HandleRef(null, IntPtr.Zero);
    }
  }

  ~ConstructionShared() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    // Explicit disposal leaves no work for the finalizer.
    GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    // The lock makes the zero check and the delete call a single step relative to other Dispose
    // callers.
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          mte_csharpPINVOKE.delete_mte_cdb_ConstructionShared(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public double internal_surface_solar_absorptivity { set {
      mte_csharpPINVOKE.mte_cdb_ConstructionShared_internal_surface_solar_absorptivity_set(swigCPtr, value);
    } get {
      return mte_csharpPINVOKE.mte_cdb_ConstructionShared_internal_surface_solar_absorptivity_get(swigCPtr);
    } 
  }

  public double outside_surface_emissivity { set {
      mte_csharpPINVOKE.mte_cdb_ConstructionShared_outside_surface_emissivity_set(swigCPtr, value);
    } get {
      return mte_csharpPINVOKE.mte_cdb_ConstructionShared_outside_surface_emissivity_get(swigCPtr);
    } 
  }

  public double inside_surface_emissivity { set {
      mte_csharpPINVOKE.mte_cdb_ConstructionShared_inside_surface_emissivity_set(swigCPtr, value);
    } get {
      return mte_csharpPINVOKE.mte_cdb_ConstructionShared_inside_surface_emissivity_get(swigCPtr);
    } 
  }

  public double outside_surface_resistance { set {
      // Setting the resistance does not call the matching _default setter, so keeping the two
      // consistent is up to the caller.
      mte_csharpPINVOKE.mte_cdb_ConstructionShared_outside_surface_resistance_set(swigCPtr, value);
    } get {
      return mte_csharpPINVOKE.mte_cdb_ConstructionShared_outside_surface_resistance_get(swigCPtr);
    } 
  }

  public bool outside_surface_resistance_default { set {
      mte_csharpPINVOKE.mte_cdb_ConstructionShared_outside_surface_resistance_default_set(swigCPtr, value);
    } get {
      return mte_csharpPINVOKE.mte_cdb_ConstructionShared_outside_surface_resistance_default_get(swigCPtr);
    } 
  }

  public double inside_surface_resistance { set {
      mte_csharpPINVOKE.mte_cdb_ConstructionShared_inside_surface_resistance_set(swigCPtr, value);
    } get {
      return mte_csharpPINVOKE.mte_cdb_ConstructionShared_inside_surface_resistance_get(swigCPtr);
    } 
  }

  public bool inside_surface_resistance_default { set {
      mte_csharpPINVOKE.mte_cdb_ConstructionShared_inside_surface_resistance_default_set(swigCPtr, value);
    } get {
      return mte_csharpPINVOKE.mte_cdb_ConstructionShared_inside_surface_resistance_default_get(swigCPtr);
    } 
  }

  public double thermal_bridging_coefficient { set {
      mte_csharpPINVOKE.mte_cdb_ConstructionShared_thermal_bridging_coefficient_set(swigCPtr, value);
    } get {
      return mte_csharpPINVOKE.mte_cdb_ConstructionShared_thermal_bridging_coefficient_get(swigCPtr);
    } 
  }

  public bool thermal_bridging_coefficient_default { set {
      mte_csharpPINVOKE.mte_cdb_ConstructionShared_thermal_bridging_coefficient_default_set(swigCPtr, value);
    } get {
      return mte_csharpPINVOKE.mte_cdb_ConstructionShared_thermal_bridging_coefficient_default_get(swigCPtr);
    } 
  }

  /// <summary>
  /// Allocates and owns a new native shared record.
  /// </summary>
  public ConstructionShared() : this(mte_csharpPINVOKE.new_mte_cdb_ConstructionShared(), true) {
  }

}

}
