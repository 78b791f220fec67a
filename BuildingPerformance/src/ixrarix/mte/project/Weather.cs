/*
 * Wraps a native project weather record that holds four file-name strings, exposed as a disposable
 * .NET object. Reads and writes go directly to native accessors, and each call is followed by a
 * check that rethrows any exception the native side left pending. The wrapper deletes the native
 * record on Dispose or finalization only when it owns it, which is the case after the public
 * constructor.
 */
namespace ixrarix.mte.project {
  using System;
  using System.Runtime.InteropServices;
  
  public class Weather : IDisposable {
    /// <summary>
    /// Handle tied to this wrapper so the wrapper is not collected during a native call; it is
    /// zeroed after Dispose.
    /// </summary>
    private HandleRef swigCPtr;
    /// <summary>
    /// Ownership flag. A wrapper built internally with cMemoryOwn false never deletes the native
    /// Weather.
    /// </summary>
    protected bool swigCMemOwn;
    
    internal Weather(IntPtr cPtr, bool cMemoryOwn) {
      swigCMemOwn = cMemoryOwn;
      swigCPtr = new HandleRef(this, cPtr);
    }
    
    internal static HandleRef getCPtr(Weather obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }
    
    /// <summary>
    /// Passes ownership to the caller. It throws for a non-owning wrapper; otherwise it returns the
    /// pointer and empties this wrapper without deleting the native object.
    /// </summary>
    internal static HandleRef swigRelease(Weather obj) {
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
    
    ~Weather() {
      Dispose(false);
    }
    
    public void Dispose() {
      Dispose(true);
      GC.SuppressFinalize(this);
    }
    
    protected virtual void Dispose(bool disposing) {
      lock(this) {
        // A zero handle means there is nothing left to free, so a repeated Dispose does nothing.
        if (swigCPtr.Handle != IntPtr.Zero) {
          if (swigCMemOwn) {
            swigCMemOwn = false;
            mte_csharpPINVOKE.delete_mte_project_Weather(swigCPtr);
          }
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
      }
    }
    
    /// <summary>
    /// All four file-name properties follow the same read/write pattern. No managed-side check is
    /// made that the named file exists or that the string is non-empty.
    /// </summary>
    public string weather_file {
      set {
        mte_csharpPINVOKE.mte_project_Weather_weather_file_set(swigCPtr, value);
        if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
      } 
      get {
        string ret = mte_csharpPINVOKE.mte_project_Weather_weather_file_get(swigCPtr);
        if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }
    
    public string try_weather_file {
      set {
        mte_csharpPINVOKE.mte_project_Weather_try_weather_file_set(swigCPtr, value);
        if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
      } 
      get {
        string ret = mte_csharpPINVOKE.mte_project_Weather_try_weather_file_get(swigCPtr);
        if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }
    
    public string dsy_weather_file {
      set {
        mte_csharpPINVOKE.mte_project_Weather_dsy_weather_file_set(swigCPtr, value);
        if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
      } 
      get {
        string ret = mte_csharpPINVOKE.mte_project_Weather_dsy_weather_file_get(swigCPtr);
        if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }
    
    public string app_weather_file {
      set {
        mte_csharpPINVOKE.mte_project_Weather_app_weather_file_set(swigCPtr, value);
        if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
      } 
      get {
        string ret = mte_csharpPINVOKE.mte_project_Weather_app_weather_file_get(swigCPtr);
        if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }
    
    /// <summary>
    /// Allocates a new native Weather that this wrapper owns.
    /// </summary>
    public Weather() : this(mte_csharpPINVOKE.new_mte_project_Weather(), true) {
    }
    
  }
  
}
