/*
 * Holds a native model description behind a disposable managed wrapper: name, guid, product name
 * and version strings, a site rotation, a system grouping, a party-wall flag and a configuration
 * object. All accessors call mte_csharpPINVOKE with the stored handle. The string accessors also
 * rethrow any pending native exception, while the numeric, enum, bool and object accessors do not.
 * The config property returns a fresh non-owning wrapper on each read and takes the handle of the
 * value passed on write. An owned native object is deleted by Dispose or the finalizer, or handed
 * off through swigRelease.
 */
namespace ixrarix.mte.spatial.proxies {
  using System;
  using System.Runtime.InteropServices;

using System.Collections; // Added by Eltador Integration Script

using System.IO; // Added by Eltador Integration Script
using System.Diagnostics; // Added by Eltador Integration Script
    public class Model : global::System.IDisposable {
    private HandleRef swigCPtr;
    protected bool swigCMemOwn;

    /// <summary>
    /// cMemoryOwn decides whether this wrapper deletes the native object when it is disposed.
    /// </summary>
    internal Model(IntPtr cPtr, bool cMemoryOwn) {
      swigCMemOwn = cMemoryOwn;
      swigCPtr = new HandleRef(this, cPtr);
    }

    internal static HandleRef getCPtr(Model obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    internal static HandleRef swigRelease(Model obj) {
      if (obj != null) {
        if (!obj.swigCMemOwn)
          throw new global::System.ApplicationException("Cannot release ownership as memory is not owned");
        // The handle is copied before Dispose zeroes the field, so the caller still receives the
        // live pointer.
        HandleRef ptr = obj.swigCPtr;
        obj.swigCMemOwn = false;
        obj.Dispose();
        return ptr;
      } else {
        return new HandleRef(null, IntPtr.Zero);
      }
    }

    ~Model() {
      Dispose(false);
    }

    public void Dispose() {
      Dispose(true);
      global::System.GC.SuppressFinalize(this);
    }

    protected virtual void Dispose(bool disposing) {
      lock(this) {
        // A zero handle means the object was already disposed or released, so the body is skipped
        // and repeated calls do nothing.
        if (swigCPtr.Handle != IntPtr.Zero) {
          if (swigCMemOwn) {
            swigCMemOwn = false;
            mte_csharpPINVOKE.delete_mte_spatial_proxies_Model(swigCPtr);
          }
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
      }
    }

    public string name {
      set {
        mte_csharpPINVOKE.mte_spatial_proxies_Model_name_set(swigCPtr, value);
        if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
      } 
      get {
        string ret = mte_csharpPINVOKE.mte_spatial_proxies_Model_name_get(swigCPtr);
        if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public string guid {
      set {
        mte_csharpPINVOKE.mte_spatial_proxies_Model_guid_set(swigCPtr, value);
        if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
      } 
      get {
        string ret = mte_csharpPINVOKE.mte_spatial_proxies_Model_guid_get(swigCPtr);
        if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public string product_name {
      set {
        mte_csharpPINVOKE.mte_spatial_proxies_Model_product_name_set(swigCPtr, value);
        if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
      } 
      get {
        string ret = mte_csharpPINVOKE.mte_spatial_proxies_Model_product_name_get(swigCPtr);
        if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public string product_version {
      set {
        mte_csharpPINVOKE.mte_spatial_proxies_Model_product_version_set(swigCPtr, value);
        if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
      } 
      get {
        string ret = mte_csharpPINVOKE.mte_spatial_proxies_Model_product_version_get(swigCPtr);
        if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public double site_rotation {
      set {
        mte_csharpPINVOKE.mte_spatial_proxies_Model_site_rotation_set(swigCPtr, value);
      } 
      get {
        // Passed through as a raw double; no unit conversion or normalisation of the angle happens
        // here.
        return mte_csharpPINVOKE.mte_spatial_proxies_Model_site_rotation_get(swigCPtr);
      } 
    }

    public BuildingSystems system_grouping {
      set {
        // The enum is narrowed to a byte for the native call, and the getter casts the byte back
        // without checking that it is a defined BuildingSystems member.
        mte_csharpPINVOKE.mte_spatial_proxies_Model_system_grouping_set(swigCPtr, (byte)value);
      } 
      get {
        return (BuildingSystems)mte_csharpPINVOKE.mte_spatial_proxies_Model_system_grouping_get(swigCPtr);
      } 
    }

    public bool create_party_walls {
      set {
        mte_csharpPINVOKE.mte_spatial_proxies_Model_create_party_walls_set(swigCPtr, value);
      } 
      get {
        return mte_csharpPINVOKE.mte_spatial_proxies_Model_create_party_walls_get(swigCPtr);
      } 
    }

    public ixrarix.std.ConfigValues config {
      set {
        // A null value reaches native code as a zero handle through getCPtr.
        mte_csharpPINVOKE.mte_spatial_proxies_Model_config_set(swigCPtr, ixrarix.std.ConfigValues.getCPtr(value));      
      } 
      get {
        IntPtr cPtr = mte_csharpPINVOKE.mte_spatial_proxies_Model_config_get(swigCPtr);
        // The returned wrapper does not own its native object, so disposing it frees nothing; a
        // zero pointer yields null.
        return (cPtr == IntPtr.Zero) ? null : new ixrarix.std.ConfigValues(cPtr, false);      
      } 
    }

    public Model() : this(mte_csharpPINVOKE.new_mte_spatial_proxies_Model(), true) {
    }

  }

}
