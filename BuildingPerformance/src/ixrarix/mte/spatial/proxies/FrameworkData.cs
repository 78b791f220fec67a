/*
 * Wraps a native object holding three strings and an optional construction set behind a managed,
 * disposable handle, and forwards each property get and set to a native entry point on
 * mte_csharpPINVOKE. Each instance keeps a raw handle plus an ownership flag. The public
 * constructor creates and owns a fresh native object, while the internal one adopts an existing
 * pointer. Dispose, the finalizer and swigRelease all go through Dispose(bool), which deletes the
 * native object when it is owned and then zeroes the handle. The string accessors check for an
 * exception the native side left pending and throw it here.
 */
namespace ixrarix.mte.spatial.proxies {
  using System;
  using System.Runtime.InteropServices;

using System.Collections; // Added by Eltador Integration Script

using System.IO; // Added by Eltador Integration Script
using System.Diagnostics; // Added by Eltador Integration Script
    public class FrameworkData : global::System.IDisposable {
    private HandleRef swigCPtr;
    /// <summary>
    /// When true, Dispose(bool) deletes the native object; swigRelease clears it to hand ownership
    /// to the caller.
    /// </summary>
    protected bool swigCMemOwn;

    internal FrameworkData(IntPtr cPtr, bool cMemoryOwn) {
      swigCMemOwn = cMemoryOwn;
      swigCPtr = new HandleRef(this, cPtr);
    }

    internal static HandleRef getCPtr(FrameworkData obj) {
      // A null wrapper maps to a zero handle, so passing null reaches native code as a null
      // pointer.
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    internal static HandleRef swigRelease(FrameworkData obj) {
      if (obj != null) {
        if (!obj.swigCMemOwn)
          throw new global::System.ApplicationException("Cannot release ownership as memory is not owned");
        HandleRef ptr = obj.swigCPtr;
        // Cleared before Dispose so that the dispose step zeroes the handle without deleting the
        // native object, and the caller takes over the returned pointer.
        obj.swigCMemOwn = false;
        obj.Dispose();
        return ptr;
      } else {
        return new HandleRef(null, IntPtr.Zero);
      }
    }

    ~FrameworkData() {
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
            // Cleared before the delete call, so a repeat or concurrent dispose cannot delete the
            // same native object twice.
            swigCMemOwn = false;
            mte_csharpPINVOKE.delete_mte_spatial_proxies_FrameworkData(swigCPtr);
          }
          // Zeroed even when the memory was not owned, so any later dispose finds a zero handle
          // and does nothing.
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
      }
    }

    public string building_area_type {
      set {
        mte_csharpPINVOKE.mte_spatial_proxies_FrameworkData_building_area_type_set(swigCPtr, value);
        if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
      } 
      get {
        string ret = mte_csharpPINVOKE.mte_spatial_proxies_FrameworkData_building_area_type_get(swigCPtr);
        if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public string space_type {
      set {
        mte_csharpPINVOKE.mte_spatial_proxies_FrameworkData_space_type_set(swigCPtr, value);
        if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
      } 
      get {
        string ret = mte_csharpPINVOKE.mte_spatial_proxies_FrameworkData_space_type_get(swigCPtr);
        if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public ixrarix.std.OptConstructionSet construction_set {
      set {
        mte_csharpPINVOKE.mte_spatial_proxies_FrameworkData_construction_set_set(swigCPtr, ixrarix.std.OptConstructionSet.getCPtr(value));      
      } 
      get {
        IntPtr cPtr = mte_csharpPINVOKE.mte_spatial_proxies_FrameworkData_construction_set_get(swigCPtr);
        // Each get builds a new wrapper that does not own its native object, so disposing it frees
        // nothing; a zero pointer comes back as null.
        return (cPtr == IntPtr.Zero) ? null : new ixrarix.std.OptConstructionSet(cPtr, false);      
      } 
    }

    public string hvac_service {
      set {
        mte_csharpPINVOKE.mte_spatial_proxies_FrameworkData_hvac_service_set(swigCPtr, value);
        if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
      } 
      get {
        string ret = mte_csharpPINVOKE.mte_spatial_proxies_FrameworkData_hvac_service_get(swigCPtr);
        if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public FrameworkData() : this(mte_csharpPINVOKE.new_mte_spatial_proxies_FrameworkData(), true) {
    }

  }

}
