/*
 * Wraps a native space proxy whose type, name, guid and config members are read and written one
 * call at a time through mte_csharpPINVOKE. Enum values cross as ints, and the string accessors
 * check for an exception left pending by the native call and rethrow it in managed code. config is
 * returned as a non-owning wrapper over the native member. The public constructor creates and owns
 * a new native object.
 */
namespace ixrarix.mte.spatial.proxies {

using System;
using System.Runtime.InteropServices;

public class Space : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal Space(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(Space obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~Space() {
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
          mte_csharpPINVOKE.delete_mte_spatial_proxies_Space(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public SpaceType type {
    set {
      // The enum travels as its int value; C# enum casts do not validate, so a number that matches
      // no SpaceType member still reaches the native setter and comes back unchanged from the
      // getter.
      mte_csharpPINVOKE.mte_spatial_proxies_Space_type_set(swigCPtr, (int)value);
    } 
    get {
      SpaceType ret = (SpaceType)mte_csharpPINVOKE.mte_spatial_proxies_Space_type_get(swigCPtr);
      return ret;
    } 
  }

  public string name {
    set {
      mte_csharpPINVOKE.mte_spatial_proxies_Space_name_set(swigCPtr, value);
      // If the native call recorded an exception, it is rethrown here right after the call
      // returns, so a failed set surfaces as a managed exception.
      if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      string ret = mte_csharpPINVOKE.mte_spatial_proxies_Space_name_get(swigCPtr);
      if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public string guid {
    set {
      mte_csharpPINVOKE.mte_spatial_proxies_Space_guid_set(swigCPtr, value);
      if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      string ret = mte_csharpPINVOKE.mte_spatial_proxies_Space_guid_get(swigCPtr);
      // The same pending-exception check runs before the string is returned, so a failed read
      // throws rather than returning a value.
      if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public ixrarix.std.ConfigValues config {
    set {
      // Assigning null passes a zero handle, because getCPtr maps null to IntPtr.Zero.
      mte_csharpPINVOKE.mte_spatial_proxies_Space_config_set(swigCPtr, ixrarix.std.ConfigValues.getCPtr(value));
    } 
    get {
      IntPtr cPtr = mte_csharpPINVOKE.mte_spatial_proxies_Space_config_get(swigCPtr);
      // The ConfigValues wrapper is created with cMemoryOwn false, so disposing it leaves the
      // native config in place; each read makes a fresh wrapper.
      ixrarix.std.ConfigValues ret = (cPtr == IntPtr.Zero) ? null : new ixrarix.std.ConfigValues(cPtr, false);
      return ret;
    } 
  }

  public Space() : this(mte_csharpPINVOKE.new_mte_spatial_proxies_Space(), true) {
  }

}

}
