/*
 * Wraps native settings in a disposable managed object: a separation distance, a transition angle,
 * glue and creation modes from the geometry namespace, and a carbon emission region flag. The
 * numeric and bool values pass straight through. The two enums are sent as int and cast back on
 * read. None of these accessors checks the pending-exception slot. The public constructor creates
 * and owns the native object, Dispose or the finalizer deletes owned memory, and swigRelease hands
 * it off.
 */
namespace ixrarix.mte.spatial.proxies {
  using System;
  using System.Runtime.InteropServices;

using System.Collections; // Added by Eltador Integration Script

using System.IO; // Added by Eltador Integration Script
using System.Diagnostics; // Added by Eltador Integration Script
    public class Settings : global::System.IDisposable {
    private HandleRef swigCPtr;
    protected bool swigCMemOwn;

    /// <summary>
    /// With cMemoryOwn false this is a borrowing view: disposing it zeroes the handle but leaves
    /// the native object in place.
    /// </summary>
    internal Settings(IntPtr cPtr, bool cMemoryOwn) {
      swigCMemOwn = cMemoryOwn;
      swigCPtr = new HandleRef(this, cPtr);
    }

    internal static HandleRef getCPtr(Settings obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    internal static HandleRef swigRelease(Settings obj) {
      if (obj != null) {
        if (!obj.swigCMemOwn)
          throw new global::System.ApplicationException("Cannot release ownership as memory is not owned");
        HandleRef ptr = obj.swigCPtr;
        obj.swigCMemOwn = false;
        obj.Dispose();
        return ptr;
      } else {
        return new HandleRef(null, IntPtr.Zero);
      }
    }

    ~Settings() {
      Dispose(false);
    }

    public void Dispose() {
      Dispose(true);
      global::System.GC.SuppressFinalize(this);
    }

    protected virtual void Dispose(bool disposing) {
      lock(this) {
        if (swigCPtr.Handle != IntPtr.Zero) {
          if (swigCMemOwn) {
            swigCMemOwn = false;
            mte_csharpPINVOKE.delete_mte_spatial_proxies_Settings(swigCPtr);
          }
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
      }
    }

    public double separation_distance {
      set {
        // Any double is accepted here; no sign or range check is made before the native call.
        mte_csharpPINVOKE.mte_spatial_proxies_Settings_separation_distance_set(swigCPtr, value);
      } 
      get {
        return mte_csharpPINVOKE.mte_spatial_proxies_Settings_separation_distance_get(swigCPtr);
      } 
    }

    public double transition_angle {
      set {
        mte_csharpPINVOKE.mte_spatial_proxies_Settings_transition_angle_set(swigCPtr, value);
      } 
      get {
        return mte_csharpPINVOKE.mte_spatial_proxies_Settings_transition_angle_get(swigCPtr);
      } 
    }

    public ixrarix.mte.geometry.GlueMode glue_mode {
      set {
        // Enum values cross as int, and the getter does not check the returned int against
        // GlueMode's defined members.
        mte_csharpPINVOKE.mte_spatial_proxies_Settings_glue_mode_set(swigCPtr, (int)value);
      } 
      get {
        return (ixrarix.mte.geometry.GlueMode)mte_csharpPINVOKE.mte_spatial_proxies_Settings_glue_mode_get(swigCPtr);
      } 
    }

    public ixrarix.mte.geometry.Creation creation {
      set {
        mte_csharpPINVOKE.mte_spatial_proxies_Settings_creation_set(swigCPtr, (int)value);
      } 
      get {
        return (ixrarix.mte.geometry.Creation)mte_csharpPINVOKE.mte_spatial_proxies_Settings_creation_get(swigCPtr);
      } 
    }

    public bool set_carbon_emission_region {
      set {
        // Despite its name, this is a plain bool field accessor, not a method that sets a region.
        mte_csharpPINVOKE.mte_spatial_proxies_Settings_set_carbon_emission_region_set(swigCPtr, value);
      } 
      get {
        return mte_csharpPINVOKE.mte_spatial_proxies_Settings_set_carbon_emission_region_get(swigCPtr);
      } 
    }

    public Settings() : this(mte_csharpPINVOKE.new_mte_spatial_proxies_Settings(), true) {
    }

  }

}
