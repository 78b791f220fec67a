/*
 * Wraps a native Connection record that links two components: its own id, the ids of the inlet and
 * outlet components, and a connection index on each of them. All five values are Key or
 * ConnectionIndexType values that cross to native code as int and are cast back on read. Disposal,
 * finalization and swigRelease share Dispose(bool), which deletes the native object only when
 * swigCMemOwn is set.
 */
using System;
using System.Runtime.InteropServices;

namespace ixrarix.mte.hvac;

public class Connection : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal Connection(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(Connection obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Throws ApplicationException if this wrapper does not own the native object, since it has no
  /// ownership to hand on. The check comes before any state change, so a failed call leaves the
  /// wrapper usable.
  /// </summary>
  internal static HandleRef swigRelease(Connection obj) {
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

  ~Connection() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          mte_csharpPINVOKE.delete_mte_hvac_Connection(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public Key id { 
    set {
      mte_csharpPINVOKE.mte_hvac_Connection_id_set(swigCPtr, (int)value);
    } 
    get {
      return (Key)mte_csharpPINVOKE.mte_hvac_Connection_id_get(swigCPtr);
    } 
  }

  public Key inlet_component_id { 
    set {
      mte_csharpPINVOKE.mte_hvac_Connection_inlet_component_id_set(swigCPtr, (int)value);
    } 
    get {
      return (Key)mte_csharpPINVOKE.mte_hvac_Connection_inlet_component_id_get(swigCPtr);
    } 
  }

  public Key outlet_component_id { 
    set {
      mte_csharpPINVOKE.mte_hvac_Connection_outlet_component_id_set(swigCPtr, (int)value);
    } 
    get {
      return (Key)mte_csharpPINVOKE.mte_hvac_Connection_outlet_component_id_get(swigCPtr);
    } 
  }

  /// <summary>
  /// Pairs with inlet_component_id, but the wrapper stores each separately and does not check them
  /// against each other.
  /// </summary>
  public ConnectionIndexType inlet_component_connection_index { 
    set {
      mte_csharpPINVOKE.mte_hvac_Connection_inlet_component_connection_index_set(swigCPtr, (int)value);
    } 
    get {
      return (ConnectionIndexType)mte_csharpPINVOKE.mte_hvac_Connection_inlet_component_connection_index_get(swigCPtr);
    } 
  }

  public ConnectionIndexType outlet_component_connection_index { 
    set {
      mte_csharpPINVOKE.mte_hvac_Connection_outlet_component_connection_index_set(swigCPtr, (int)value);
    } 
    get {
      return (ConnectionIndexType)mte_csharpPINVOKE.mte_hvac_Connection_outlet_component_connection_index_get(swigCPtr);
    } 
  }

  public Connection() : this(mte_csharpPINVOKE.new_mte_hvac_Connection(), true) {
  }

}
