/*
 * Wraps a native damper component: a string profile id, a minimum flow, two Key fields and a
 * SystemLink, each forwarded to native calls on swigCPtr. The base gets an upcast pointer.
 * Dispose(bool) deletes the native damper only while the wrapper owns it, zeroes the handle, then
 * hands off to the base.
 */
namespace ixrarix.mte.hvac {

using System;
using System.Runtime.InteropServices;

public class Damper : Component {
  private HandleRef swigCPtr;

  internal Damper(IntPtr cPtr, bool cMemoryOwn) : base(mte_csharpPINVOKE.mte_hvac_Damper_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(Damper obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  internal static HandleRef swigRelease(Damper obj) {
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

  protected override void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          mte_csharpPINVOKE.delete_mte_hvac_Damper(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public string modulating_profile_id {
    set {
      mte_csharpPINVOKE.mte_hvac_Damper_modulating_profile_id_set(swigCPtr, value);
      // The native setter can record an exception instead of throwing across the boundary;
      // checking Pending right after the call rethrows it here as a managed exception.
      if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      string ret = mte_csharpPINVOKE.mte_hvac_Damper_modulating_profile_id_get(swigCPtr);
      // Checked before returning, so a failed read throws rather than handing back ret.
      if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public double minimum_flow {
    set {
      mte_csharpPINVOKE.mte_hvac_Damper_minimum_flow_set(swigCPtr, value);
    } 
    get {
      return mte_csharpPINVOKE.mte_hvac_Damper_minimum_flow_get(swigCPtr);
    } 
  }

  /// <summary>
  /// Marshalled as int and cast back to Key, with no check on this side.
  /// </summary>
  public Key mid_node {
    set {
      mte_csharpPINVOKE.mte_hvac_Damper_mid_node_set(swigCPtr, (int)value);
    } 
    get {
      return (Key)mte_csharpPINVOKE.mte_hvac_Damper_mid_node_get(swigCPtr);
    } 
  }

  public Key bypass_connection_id {
    set {
      mte_csharpPINVOKE.mte_hvac_Damper_bypass_connection_id_set(swigCPtr, (int)value);
    } 
    get {
      return (Key)mte_csharpPINVOKE.mte_hvac_Damper_bypass_connection_id_get(swigCPtr);
    } 
  }

  /// <summary>
  /// Cast back to SystemLink without checking that the int names a defined member.
  /// </summary>
  public SystemLink system_link {
    set {
      mte_csharpPINVOKE.mte_hvac_Damper_system_link_set(swigCPtr, (int)value);
    } 
    get {
      return (SystemLink)mte_csharpPINVOKE.mte_hvac_Damper_system_link_get(swigCPtr);
    } 
  }

  public Damper() : this(mte_csharpPINVOKE.new_mte_hvac_Damper(), true) {
  }

}

}
