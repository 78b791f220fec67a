/*
 * Wraps a native chiller object for managed code: each property getter or setter forwards to one
 * P/Invoke call on the stored handle, and enum values cross as ints. When the wrapper owns the
 * native object, Dispose deletes it through the chiller delete call and then zeroes the handle.
 * swigRelease instead hands ownership to the caller without deleting anything.
 */
using System;
using System.Runtime.InteropServices;

namespace ixrarix.mte.hvac {
  
public class AbstractChiller : Component {
  private HandleRef swigCPtr;

  internal AbstractChiller(IntPtr cPtr, bool cMemoryOwn) : base(mte_csharpPINVOKE.mte_hvac_AbstractChiller_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(AbstractChiller obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Throws unless this wrapper owns the memory. It clears the flag before Dispose, so the handle
  /// is zeroed without deleting, and the returned pointer is then the caller's to free.
  /// </summary>
  internal static HandleRef swigRelease(AbstractChiller obj) {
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
      // A zero handle means the wrapper is already disposed or released, so a second Dispose
      // deletes nothing but still reaches the base.
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          mte_csharpPINVOKE.delete_mte_hvac_AbstractChiller(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public Key energy_meter {
    set {
      mte_csharpPINVOKE.mte_hvac_AbstractChiller_energy_meter_set(swigCPtr, (int)value);
    } 
    get {
      Key ret = (Key)mte_csharpPINVOKE.mte_hvac_AbstractChiller_energy_meter_get(swigCPtr);
      return ret;
    } 
  }

  public double min_chilled_water_flow_fraction {
    set {
      mte_csharpPINVOKE.mte_hvac_AbstractChiller_min_chilled_water_flow_fraction_set(swigCPtr, value);
    } 
    get {
      double ret = mte_csharpPINVOKE.mte_hvac_AbstractChiller_min_chilled_water_flow_fraction_get(swigCPtr);
      return ret;
    } 
  }

  public ChillerType chiller_type {
    set {
      mte_csharpPINVOKE.mte_hvac_AbstractChiller_chiller_type_set(swigCPtr, (int)value);
    } 
    get {
      ChillerType ret = (ChillerType)mte_csharpPINVOKE.mte_hvac_AbstractChiller_chiller_type_get(swigCPtr);
      return ret;
    } 
  }

  public AbstractChiller() : this(mte_csharpPINVOKE.new_mte_hvac_AbstractChiller(), true) {
  }

}

}
