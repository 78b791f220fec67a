/*
 * Exposes a native cooling coil to .NET through a pointer, forwarding each property to a native
 * getter or setter and passing enum values as ints. The public constructor creates and owns a new
 * native coil, which Dispose deletes. The internal constructor wraps an existing pointer, owned or
 * not, and swigRelease hands ownership over without deleting.
 */
namespace ixrarix.mte.hvac {

using System;
using System.Runtime.InteropServices;

public class CoolingCoil : Coil {
  private HandleRef swigCPtr;

  /// <summary>
  /// Keeps the original pointer while the Coil base gets the upcast one, so both refer to the same
  /// native coil.
  /// </summary>
  internal CoolingCoil(IntPtr cPtr, bool cMemoryOwn) : base(mte_csharpPINVOKE.mte_hvac_CoolingCoil_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(CoolingCoil obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  internal static HandleRef swigRelease(CoolingCoil obj) {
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

  protected override void Dispose(bool disposing) {
    lock(this) {
      // Clearing ownership before the delete and zeroing the handle afterwards make repeated
      // Dispose calls free the coil only once.
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          mte_csharpPINVOKE.delete_mte_hvac_CoolingCoil(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public CoolingCoilSystemType system_type {
    set {
      mte_csharpPINVOKE.mte_hvac_CoolingCoil_system_type_set(swigCPtr, (int)value);
    } 
    get {
      // The int from native code is cast without validation, so a number with no
      // CoolingCoilSystemType member still comes back as that type.
      CoolingCoilSystemType ret = (CoolingCoilSystemType)mte_csharpPINVOKE.mte_hvac_CoolingCoil_system_type_get(swigCPtr);
      return ret;
    } 
  }

  public Key cooling_source_id {
    set {
      mte_csharpPINVOKE.mte_hvac_CoolingCoil_cooling_source_id_set(swigCPtr, (int)value);
    } 
    get {
      Key ret = (Key)mte_csharpPINVOKE.mte_hvac_CoolingCoil_cooling_source_id_get(swigCPtr);
      return ret;
    } 
  }

  /// <summary>
  /// No range check on this side; the double reaches the native coil unchanged.
  /// </summary>
  public double contact_factor {
    set {
      mte_csharpPINVOKE.mte_hvac_CoolingCoil_contact_factor_set(swigCPtr, value);
    } 
    get {
      double ret = mte_csharpPINVOKE.mte_hvac_CoolingCoil_contact_factor_get(swigCPtr);
      return ret;
    } 
  }

  public CoilLocationCircuit coil_location_circuit {
    set {
      mte_csharpPINVOKE.mte_hvac_CoolingCoil_coil_location_circuit_set(swigCPtr, (int)value);
    } 
    get {
      CoilLocationCircuit ret = (CoilLocationCircuit)mte_csharpPINVOKE.mte_hvac_CoolingCoil_coil_location_circuit_get(swigCPtr);
      return ret;
    } 
  }

  public CoolingCoil() : this(mte_csharpPINVOKE.new_mte_hvac_CoolingCoil(), true) {
  }

}

}
