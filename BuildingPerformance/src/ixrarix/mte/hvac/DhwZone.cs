/*
 * Wraps a native object from the mte library and forwards each property read and write to a
 * matching function on mte_csharpPINVOKE, passing the handle kept here. The constructor gives the
 * base class the upcast pointer but keeps the original one for its own calls. Dispose clears this
 * layer's handle before calling base.Dispose. The ownership flag decides whether Dispose deletes
 * the native object, and swigRelease hands that duty to a caller.
 */
namespace ixrarix.mte.hvac {

using System;
using System.Runtime.InteropServices;

public class DhwZone : Component {
  private HandleRef swigCPtr;

  /// <summary>
  /// The base receives the pointer returned by the native upcast call for its own members, while
  /// this class keeps cPtr for the calls below.
  /// </summary>
  internal DhwZone(global::System.IntPtr cPtr, bool cMemoryOwn) : base(mte_csharpPINVOKE.mte_hvac_DhwZone_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(DhwZone obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  internal static HandleRef swigRelease(DhwZone obj) {
    if (obj != null) {
      if (!obj.swigCMemOwn)
        throw new global::System.ApplicationException("Cannot release ownership as memory is not owned");
      HandleRef ptr = obj.swigCPtr;
      obj.swigCMemOwn = false;
      obj.Dispose();
      return ptr;
    }
    return new HandleRef(null, IntPtr.Zero);
  }

  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          mte_csharpPINVOKE.delete_mte_hvac_DhwZone(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public DhwZoneDemandSourceType demand_source_type { set {
      mte_csharpPINVOKE.mte_hvac_DhwZone_demand_source_type_set(swigCPtr, (int)value);
    } 
    get {
      DhwZoneDemandSourceType ret = (DhwZoneDemandSourceType)mte_csharpPINVOKE.mte_hvac_DhwZone_demand_source_type_get(swigCPtr);
      return ret;
    } 
  }

  public double consumption { set {
      mte_csharpPINVOKE.mte_hvac_DhwZone_consumption_set(swigCPtr, value);
    } 
    get {
      double ret = mte_csharpPINVOKE.mte_hvac_DhwZone_consumption_get(swigCPtr);
      return ret;
    } 
  }

  /// <summary>
  /// Unlike the other two properties, both accessors check for an exception the native call
  /// recorded and throw it here, so it is not passed over silently.
  /// </summary>
  public string operation_profile { set {
      mte_csharpPINVOKE.mte_hvac_DhwZone_operation_profile_set(swigCPtr, value);
      if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      string ret = mte_csharpPINVOKE.mte_hvac_DhwZone_operation_profile_get(swigCPtr);
      if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public DhwZone() : this(mte_csharpPINVOKE.new_mte_hvac_DhwZone(), true) {
  }

}

}
