/*
 * Keeps three text fields of a location (city, region and fuel region code) in a native object
 * accessed through mte_csharpPINVOKE. Each string accessor makes the native call, then checks for
 * a pending native error and throws it on the C# side before the setter returns or the getter
 * hands back its value. Ownership follows cMemoryOwn: only an owning instance deletes the native
 * object.
 */
using System;
using System.Runtime.InteropServices;

namespace ixrarix.mte.project;

public class LocationDescription : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal LocationDescription(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(LocationDescription obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Fails with ApplicationException on a borrowing instance. Otherwise ownership passes to the
  /// caller, and this wrapper is left with a zero handle.
  /// </summary>
  internal static HandleRef swigRelease(LocationDescription obj) {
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

  ~LocationDescription() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          mte_csharpPINVOKE.delete_mte_project_LocationDescription(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public string city {
    set {
      mte_csharpPINVOKE.mte_project_LocationDescription_city_set(swigCPtr, value);
      // An error recorded by the native set is thrown here, so the caller sees it as an exception
      // from the property assignment.
      if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      string ret = mte_csharpPINVOKE.mte_project_LocationDescription_city_get(swigCPtr);
      // The check runs before the return, so if a native error is pending the value read is
      // discarded and the exception is thrown instead.
      if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public string region {
    set {
      mte_csharpPINVOKE.mte_project_LocationDescription_region_set(swigCPtr, value);
      if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      string ret = mte_csharpPINVOKE.mte_project_LocationDescription_region_get(swigCPtr);
      if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public string fuel_region_code {
    set {
      mte_csharpPINVOKE.mte_project_LocationDescription_fuel_region_code_set(swigCPtr, value);
      if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      string ret = mte_csharpPINVOKE.mte_project_LocationDescription_fuel_region_code_get(swigCPtr);
      if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// Allocates a new native object and owns it, so it is deleted on Dispose or finalization.
  /// </summary>
  public LocationDescription() : this(mte_csharpPINVOKE.new_mte_project_LocationDescription(), true) {
  }

}
