/*
 * Manages a native opening record through a disposable wrapper: an enum type plus guid,
 * construction id and macroflo_id strings. Its properties call mte_csharpPINVOKE with the stored
 * handle. The public constructor allocates and owns a native object. The internal constructor
 * wraps an existing pointer and owns it only when told to. Dispose, the finalizer and swigRelease
 * all funnel into Dispose(bool), which deletes owned memory once and then zeroes the handle.
 */
namespace ixrarix.mte.spatial.proxies {
  using System;
  using System.Runtime.InteropServices;

using System.Collections; // Added by Eltador Integration Script

using System.IO; // Added by Eltador Integration Script
using System.Diagnostics; // Added by Eltador Integration Script
    public class Opening : global::System.IDisposable {
    private HandleRef swigCPtr;
    protected bool swigCMemOwn;

    internal Opening(IntPtr cPtr, bool cMemoryOwn) {
      swigCMemOwn = cMemoryOwn;
      swigCPtr = new HandleRef(this, cPtr);
    }

    /// <summary>
    /// Used when passing this object to native calls; null gives a zero handle instead of throwing.
    /// </summary>
    internal static HandleRef getCPtr(Opening obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    internal static HandleRef swigRelease(Opening obj) {
      if (obj != null) {
        if (!obj.swigCMemOwn)
          throw new global::System.ApplicationException("Cannot release ownership as memory is not owned");
        HandleRef ptr = obj.swigCPtr;
        // Clearing the flag first makes the following Dispose skip the delete, so the native
        // object survives for its new owner.
        obj.swigCMemOwn = false;
        obj.Dispose();
        return ptr;
      } else {
        return new HandleRef(null, IntPtr.Zero);
      }
    }

    ~Opening() {
      // Runs Dispose(false) when the object is collected without an explicit Dispose.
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
            // The delete runs inside the lock and after the flag is cleared, so two threads
            // disposing together delete the object once.
            mte_csharpPINVOKE.delete_mte_spatial_proxies_Opening(swigCPtr);
          }
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
      }
    }

    public OpeningType type {
      set {
        // Sent as an int; the getter casts the native int back to OpeningType without checking the
        // value.
        mte_csharpPINVOKE.mte_spatial_proxies_Opening_type_set(swigCPtr, (int)value);
      } 
      get {
        return (OpeningType)mte_csharpPINVOKE.mte_spatial_proxies_Opening_type_get(swigCPtr);
      } 
    }

    public string guid {
      set {
        mte_csharpPINVOKE.mte_spatial_proxies_Opening_guid_set(swigCPtr, value);
        if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
      } 
      get {
        string ret = mte_csharpPINVOKE.mte_spatial_proxies_Opening_guid_get(swigCPtr);
        if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public string construction_id {
      set {
        mte_csharpPINVOKE.mte_spatial_proxies_Opening_construction_id_set(swigCPtr, value);
        // Each string accessor checks the pending-exception slot after the native call and throws
        // whatever it finds there.
        if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
      } 
      get {
        string ret = mte_csharpPINVOKE.mte_spatial_proxies_Opening_construction_id_get(swigCPtr);
        if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public string macroflo_id {
      set {
        mte_csharpPINVOKE.mte_spatial_proxies_Opening_macroflo_id_set(swigCPtr, value);
        if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
      } 
      get {
        string ret = mte_csharpPINVOKE.mte_spatial_proxies_Opening_macroflo_id_get(swigCPtr);
        if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public Opening() : this(mte_csharpPINVOKE.new_mte_spatial_proxies_Opening(), true) {
    }

  }

}
