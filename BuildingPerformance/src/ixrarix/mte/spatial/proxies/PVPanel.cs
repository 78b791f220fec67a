/*
 * Wraps a native panel record with three string fields, type, guid and description, in a
 * disposable managed object. Every accessor forwards to mte_csharpPINVOKE with the stored handle
 * and then rethrows any exception the native side left pending. The object's lifetime depends on
 * the ownership flag set at construction. Owned native objects are deleted by Dispose or the
 * finalizer, while swigRelease gives ownership away and leaves the object alive.
 */
namespace ixrarix.mte.spatial.proxies {
  using System;
  using System.Runtime.InteropServices;

using System.Collections; // Added by Eltador Integration Script

using System.IO; // Added by Eltador Integration Script
using System.Diagnostics; // Added by Eltador Integration Script
    public class PVPanel : global::System.IDisposable {
    private HandleRef swigCPtr;
    protected bool swigCMemOwn;

    internal PVPanel(IntPtr cPtr, bool cMemoryOwn) {
      swigCMemOwn = cMemoryOwn;
      // The HandleRef keeps this wrapper reachable for the duration of each native call that takes
      // the handle.
      swigCPtr = new HandleRef(this, cPtr);
    }

    internal static HandleRef getCPtr(PVPanel obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    internal static HandleRef swigRelease(PVPanel obj) {
      if (obj != null) {
        if (!obj.swigCMemOwn)
          throw new global::System.ApplicationException("Cannot release ownership as memory is not owned");
        // The returned handle still points at the native object, which this wrapper will no longer
        // delete.
        HandleRef ptr = obj.swigCPtr;
        obj.swigCMemOwn = false;
        obj.Dispose();
        return ptr;
      } else {
        return new HandleRef(null, IntPtr.Zero);
      }
    }

    ~PVPanel() {
      Dispose(false);
    }

    /// <summary>
    /// Deletes an owned native object at once and leaves the wrapper with a zero handle.
    /// </summary>
    public void Dispose() {
      Dispose(true);
      global::System.GC.SuppressFinalize(this);
    }

    protected virtual void Dispose(bool disposing) {
      lock(this) {
        if (swigCPtr.Handle != IntPtr.Zero) {
          if (swigCMemOwn) {
            swigCMemOwn = false;
            mte_csharpPINVOKE.delete_mte_spatial_proxies_PVPanel(swigCPtr);
          }
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
      }
    }

    public string type {
      set {
        mte_csharpPINVOKE.mte_spatial_proxies_PVPanel_type_set(swigCPtr, value);
        // Checked after every native string call; a queued native exception is retrieved and
        // thrown here.
        if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
      } 
      get {
        string ret = mte_csharpPINVOKE.mte_spatial_proxies_PVPanel_type_get(swigCPtr);
        if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public string guid {
      set {
        mte_csharpPINVOKE.mte_spatial_proxies_PVPanel_guid_set(swigCPtr, value);
        if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
      } 
      get {
        string ret = mte_csharpPINVOKE.mte_spatial_proxies_PVPanel_guid_get(swigCPtr);
        if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public string description {
      set {
        mte_csharpPINVOKE.mte_spatial_proxies_PVPanel_description_set(swigCPtr, value);
        if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
      } 
      get {
        string ret = mte_csharpPINVOKE.mte_spatial_proxies_PVPanel_description_get(swigCPtr);
        if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// Allocates a native panel and owns it, so this wrapper must be disposed or finalised for the
    /// native object to be deleted.
    /// </summary>
    public PVPanel() : this(mte_csharpPINVOKE.new_mte_spatial_proxies_PVPanel(), true) {
    }

  }

}
