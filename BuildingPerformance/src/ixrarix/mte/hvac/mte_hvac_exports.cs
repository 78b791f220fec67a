/*
 * Exposes native HVAC zone records, a per-room airflow map and a room entry with airflow
 * percentages, as disposable managed wrappers over native pointers. Properties go straight to
 * mte_csharpPINVOKE. Wrappers built by public constructors own and later delete their native
 * instance, while the map getter returns a non-owning view. Disposal is locked and zeroes the
 * handle, so it can safely run more than once.
 */
using System;
using System.Runtime.InteropServices;

namespace ixrarix.mte.hvac {

/// <summary>
/// Wraps a native object holding a map from Key to room airflow data.
/// </summary>
public class ZoneAirflows : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal ZoneAirflows(global::System.IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(ZoneAirflows obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  internal static HandleRef swigRelease(ZoneAirflows obj) {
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

  ~ZoneAirflows() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  /// <summary>
  /// The lock and zero-handle check let Dispose and the finalizer both run without deleting twice;
  /// only an owning wrapper calls the native delete.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          mte_csharpPINVOKE.delete_mte_hvac_ZoneAirflows(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// Setting passes the map's handle, with null sent as a zero handle; the getter returns a
  /// non-owning map wrapper, or null when the native pointer is zero.
  /// </summary>
  public std.KeyToRoomAirflowsMap room_data_map {
    set {
      mte_csharpPINVOKE.mte_hvac_ZoneAirflows_room_data_map_set(swigCPtr, std.KeyToRoomAirflowsMap.getCPtr(value));
    } 
    get {
      IntPtr cPtr = mte_csharpPINVOKE.mte_hvac_ZoneAirflows_room_data_map_get(swigCPtr);
      return (cPtr == IntPtr.Zero) ? null : new std.KeyToRoomAirflowsMap(cPtr, false);
    } 
  }

  public ZoneAirflows() : this(mte_csharpPINVOKE.new_mte_hvac_ZoneAirflows(), true) {
  }

}

/// <summary>
/// Wraps one native room entry: its key plus the shares of space-conditioning and ventilation
/// airflow.
/// </summary>
public class ZoneRoom : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal ZoneRoom(global::System.IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(ZoneRoom obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  internal static HandleRef swigRelease(ZoneRoom obj) {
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

  ~ZoneRoom() {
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
          mte_csharpPINVOKE.delete_mte_hvac_ZoneRoom(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// The Key is passed as an int; values read back are cast without validation.
  /// </summary>
  public Key room_id { 
    set {
      mte_csharpPINVOKE.mte_hvac_ZoneRoom_room_id_set(swigCPtr, (int)value);
    } 
    get {
      return (Key)mte_csharpPINVOKE.mte_hvac_ZoneRoom_room_id_get(swigCPtr);
    } 
  }
  
  /// <summary>
  /// Stored as a double with no range check here, so this side does not keep it between any bounds.
  /// </summary>
  public double space_condition_air_flow_percentage { 
    set {
      mte_csharpPINVOKE.mte_hvac_ZoneRoom_space_condition_air_flow_percentage_set(swigCPtr, value);
    } 
    get {
      return mte_csharpPINVOKE.mte_hvac_ZoneRoom_space_condition_air_flow_percentage_get(swigCPtr);
    } 
  }
  
  public double ventilation_air_flow_percentage { 
    set {
      mte_csharpPINVOKE.mte_hvac_ZoneRoom_ventilation_air_flow_percentage_set(swigCPtr, value);
    } 
    get {
      return mte_csharpPINVOKE.mte_hvac_ZoneRoom_ventilation_air_flow_percentage_get(swigCPtr);
    } 
  }

  /// <summary>
  /// Allocates a native ZoneRoom owned by this wrapper.
  /// </summary>
  public ZoneRoom() : this(mte_csharpPINVOKE.new_mte_hvac_ZoneRoom(), true) {
  }

}

}
