/*
 * Gives managed, disposable access to a native landscape record with an enum type and a guid
 * string, and its accessors forward to mte_csharpPINVOKE. Ownership depends on the constructor
 * used: the parameterless one creates and owns a native object, and the internal one adopts a
 * pointer with whatever ownership it is given. Releasing ownership through swigRelease leaves the
 * native object alive and returns its handle. Dispose or the finalizer deletes the native object
 * when it is owned.
 */
namespace ixrarix.mte.spatial.proxies {
  using System;
  using System.Runtime.InteropServices;

using System.Collections; // Added by Eltador Integration Script

using System.IO; // Added by Eltador Integration Script
using System.Diagnostics; // Added by Eltador Integration Script
    public class Landscape : global::System.IDisposable {
    private HandleRef swigCPtr;
    protected bool swigCMemOwn;

    internal Landscape(IntPtr cPtr, bool cMemoryOwn) {
      swigCMemOwn = cMemoryOwn;
      swigCPtr = new HandleRef(this, cPtr);
    }

    internal static HandleRef getCPtr(Landscape obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    internal static HandleRef swigRelease(Landscape obj) {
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

    ~Landscape() {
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
            mte_csharpPINVOKE.delete_mte_spatial_proxies_Landscape(swigCPtr);
          }
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
      }
    }

    public LandscapeType type {
      set {
        // The enum crosses as an int, and the getter casts it back without checking that the value
        // is a defined LandscapeType member.
        mte_csharpPINVOKE.mte_spatial_proxies_Landscape_type_set(swigCPtr, (int)value);
      } 
      get {
        return (LandscapeType)mte_csharpPINVOKE.mte_spatial_proxies_Landscape_type_get(swigCPtr);
      } 
    }

    public string guid {
      set {
        mte_csharpPINVOKE.mte_spatial_proxies_Landscape_guid_set(swigCPtr, value);
        // A native failure is recorded as pending and is rethrown here on the managed side.
        if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
      } 
      get {
        string ret = mte_csharpPINVOKE.mte_spatial_proxies_Landscape_guid_get(swigCPtr);
        if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public Landscape() : this(mte_csharpPINVOKE.new_mte_spatial_proxies_Landscape(), true) {
    }

  }

}
