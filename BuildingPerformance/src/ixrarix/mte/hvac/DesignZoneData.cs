/*
 * Wraps native design data for a zone holding a temperature-setpoints member, using the standalone
 * ownership scheme. An owned instance is deleted in Dispose(bool), which is reached from
 * Dispose(), the finalizer or swigRelease.
 */
namespace ixrarix.mte.hvac {

using System;
using System.Runtime.InteropServices;

public class DesignZoneData : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal DesignZoneData(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(DesignZoneData obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  internal static HandleRef swigRelease(DesignZoneData obj) {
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

  ~DesignZoneData() {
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
          mte_csharpPINVOKE.delete_mte_hvac_DesignZoneData(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// The getter wraps the pointer in a TemperatureSetpoints built with cMemoryOwn false, so
  /// disposing it never frees the native setpoints. The setter sends
  /// TemperatureSetpoints.getCPtr(value), which is a zero handle for null.
  /// </summary>
  public TemperatureSetpoints temperature_setpoints {
    set {
      mte_csharpPINVOKE.mte_hvac_DesignZoneData_temperature_setpoints_set(swigCPtr, TemperatureSetpoints.getCPtr(value));
    } 
    get {
      IntPtr cPtr = mte_csharpPINVOKE.mte_hvac_DesignZoneData_temperature_setpoints_get(swigCPtr);
      return (cPtr == IntPtr.Zero) ? null : new TemperatureSetpoints(cPtr, false);
    } 
  }

  public DesignZoneData() : this(mte_csharpPINVOKE.new_mte_hvac_DesignZoneData(), true) {
  }

}

}
