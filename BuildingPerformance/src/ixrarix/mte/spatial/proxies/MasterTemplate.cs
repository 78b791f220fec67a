/*
 * Wraps a native template record with two string fields, context and name, in a disposable managed
 * object. Other wrappers use getCPtr to pass this object's handle to native calls, and null maps
 * to a zero handle. swigRelease hands ownership over by clearing the flag before it disposes.
 * Dispose(bool) deletes the native object when it is owned and zeroes the handle in every case, so
 * disposing twice is harmless.
 */
namespace ixrarix.mte.spatial.proxies {
  using System;
  using System.Runtime.InteropServices;

using System.Collections; // Added by Eltador Integration Script

using System.IO; // Added by Eltador Integration Script
using System.Diagnostics; // Added by Eltador Integration Script
    public class MasterTemplate : global::System.IDisposable {
    private HandleRef swigCPtr;
    protected bool swigCMemOwn;

    internal MasterTemplate(IntPtr cPtr, bool cMemoryOwn) {
      swigCMemOwn = cMemoryOwn;
      swigCPtr = new HandleRef(this, cPtr);
    }

    internal static HandleRef getCPtr(MasterTemplate obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    internal static HandleRef swigRelease(MasterTemplate obj) {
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

    ~MasterTemplate() {
      Dispose(false);
    }

    public void Dispose() {
      Dispose(true);
      // Stops the finalizer from running Dispose(false) again on an object already cleaned up.
      global::System.GC.SuppressFinalize(this);
    }

    protected virtual void Dispose(bool disposing) {
      lock(this) {
        if (swigCPtr.Handle != IntPtr.Zero) {
          if (swigCMemOwn) {
            swigCMemOwn = false;
            mte_csharpPINVOKE.delete_mte_spatial_proxies_MasterTemplate(swigCPtr);
          }
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
      }
    }

    public string context {
      set {
        mte_csharpPINVOKE.mte_spatial_proxies_MasterTemplate_context_set(swigCPtr, value);
        // Rethrows an exception the native setter queued, so a failed set surfaces as a managed
        // exception right after the call.
        if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
      } 
      get {
        string ret = mte_csharpPINVOKE.mte_spatial_proxies_MasterTemplate_context_get(swigCPtr);
        if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public string name {
      set {
        mte_csharpPINVOKE.mte_spatial_proxies_MasterTemplate_name_set(swigCPtr, value);
        if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
      } 
      get {
        string ret = mte_csharpPINVOKE.mte_spatial_proxies_MasterTemplate_name_get(swigCPtr);
        if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// Creates a new native object and takes ownership of it.
    /// </summary>
    public MasterTemplate() : this(mte_csharpPINVOKE.new_mte_spatial_proxies_MasterTemplate(), true) {
    }

  }

}
