/*
 * Exposes a native location record through a disposable managed wrapper: longitude, latitude,
 * elevation and a weather file string. Each property reads or writes the native field through
 * mte_csharpPINVOKE using the stored handle. The three doubles pass straight through with no
 * pending-exception check. The string accessors rethrow any exception the native call left
 * pending. The public constructor gives an owned native object, which Dispose or the finalizer
 * deletes.
 */
namespace ixrarix.mte.spatial.proxies {
  using System;
  using System.Runtime.InteropServices;

using System.Collections; // Added by Eltador Integration Script

using System.IO; // Added by Eltador Integration Script
using System.Diagnostics; // Added by Eltador Integration Script
    public class Location : global::System.IDisposable {
    private HandleRef swigCPtr;
    protected bool swigCMemOwn;

    internal Location(IntPtr cPtr, bool cMemoryOwn) {
      swigCMemOwn = cMemoryOwn;
      swigCPtr = new HandleRef(this, cPtr);
    }

    internal static HandleRef getCPtr(Location obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    internal static HandleRef swigRelease(Location obj) {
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

    /// <summary>
    /// Runs only if Dispose was never called, because Dispose suppresses finalization; it deletes
    /// the native object if this wrapper still owns it.
    /// </summary>
    ~Location() {
      Dispose(false);
    }

    public void Dispose() {
      Dispose(true);
      global::System.GC.SuppressFinalize(this);
    }

    protected virtual void Dispose(bool disposing) {
      // Locking the instance serialises an explicit Dispose against any other dispose on the same
      // object.
      lock(this) {
        if (swigCPtr.Handle != IntPtr.Zero) {
          if (swigCMemOwn) {
            swigCMemOwn = false;
            mte_csharpPINVOKE.delete_mte_spatial_proxies_Location(swigCPtr);
          }
          // After this, the getters and setters pass a zero handle to the native calls, so the
          // wrapper should not be used again.
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
      }
    }

    public double longitude {
      set {
        // No range check is made here; any double, including NaN, is passed through.
        mte_csharpPINVOKE.mte_spatial_proxies_Location_longitude_set(swigCPtr, value);
      } 
      get {
        return mte_csharpPINVOKE.mte_spatial_proxies_Location_longitude_get(swigCPtr);
      } 
    }

    public double latitude {
      set {
        mte_csharpPINVOKE.mte_spatial_proxies_Location_latitude_set(swigCPtr, value);
      } 
      get {
        return mte_csharpPINVOKE.mte_spatial_proxies_Location_latitude_get(swigCPtr);
      } 
    }

    public double elevation {
      set {
        mte_csharpPINVOKE.mte_spatial_proxies_Location_elevation_set(swigCPtr, value);
      } 
      get {
        return mte_csharpPINVOKE.mte_spatial_proxies_Location_elevation_get(swigCPtr);
      } 
    }

    public string weather_file {
      set {
        mte_csharpPINVOKE.mte_spatial_proxies_Location_weather_file_set(swigCPtr, value);
        if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
      } 
      get {
        string ret = mte_csharpPINVOKE.mte_spatial_proxies_Location_weather_file_get(swigCPtr);
        if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public Location() : this(mte_csharpPINVOKE.new_mte_spatial_proxies_Location(), true) {
    }

  }

}
