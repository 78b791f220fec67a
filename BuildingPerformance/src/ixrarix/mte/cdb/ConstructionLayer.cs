/*
 * Wraps one native layer record of a construction: identifiers, thickness, resistance, an
 * electrochromic layer type and a vector of sublayers, each read and written through
 * mte_csharpPINVOKE on swigCPtr. The ownership flag decides whether Dispose or the finalizer
 * passes the pointer to delete_mte_cdb_ConstructionLayer. swigRelease clears that flag so
 * ownership can move to whoever takes the returned handle.
 */
namespace ixrarix.mte.cdb {

using System;
using System.Runtime.InteropServices;

public class ConstructionLayer : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal ConstructionLayer(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(ConstructionLayer obj) {
    // A null wrapper gives a zero handle rather than throwing.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  internal static HandleRef swigRelease(ConstructionLayer obj) {
    if (obj != null) {
      if (!obj.swigCMemOwn)
        throw new ApplicationException("Cannot release ownership as memory is not owned");
      // The handle is copied first because Dispose replaces swigCPtr with a zero handle.
      HandleRef ptr = obj.swigCPtr;
      obj.swigCMemOwn = false;
      obj.Dispose();
      return ptr;
    } else {
      return new HandleRef(null, IntPtr.Zero);
    }
  }

  ~ConstructionLayer() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    // The lock serializes Dispose against the finalizer, so the zero check and the delete call
    // happen as one step.
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          mte_csharpPINVOKE.delete_mte_cdb_ConstructionLayer(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public string layer_id { set {
      mte_csharpPINVOKE.mte_cdb_ConstructionLayer_layer_id_set(swigCPtr, value);
      if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    } get {
      string ret = mte_csharpPINVOKE.mte_cdb_ConstructionLayer_layer_id_get(swigCPtr);
      // The string is returned only when no exception is pending.
      if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public string material_id { set {
      mte_csharpPINVOKE.mte_cdb_ConstructionLayer_material_id_set(swigCPtr, value);
      if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    } get {
      string ret = mte_csharpPINVOKE.mte_cdb_ConstructionLayer_material_id_get(swigCPtr);
      if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public double thickness { set {
      mte_csharpPINVOKE.mte_cdb_ConstructionLayer_thickness_set(swigCPtr, value);
    } get {
      return mte_csharpPINVOKE.mte_cdb_ConstructionLayer_thickness_get(swigCPtr);
    } 
  }

  public double resistance { set {
      mte_csharpPINVOKE.mte_cdb_ConstructionLayer_resistance_set(swigCPtr, value);
    } get {
      return mte_csharpPINVOKE.mte_cdb_ConstructionLayer_resistance_get(swigCPtr);
    } 
  }

  public ElectrochromicLayerType electrochromic_layer_type { set {
      // The value is cast to int on the way out and back to ElectrochromicLayerType on the way in,
      // with no check for undefined values.
      mte_csharpPINVOKE.mte_cdb_ConstructionLayer_electrochromic_layer_type_set(swigCPtr, (int)value);
    } get {
      return (ElectrochromicLayerType)mte_csharpPINVOKE.mte_cdb_ConstructionLayer_electrochromic_layer_type_get(swigCPtr);
    } 
  }

  public ixrarix.std.ConstructionSubLayerVector sublayers { set {
      mte_csharpPINVOKE.mte_cdb_ConstructionLayer_sublayers_set(swigCPtr, ixrarix.std.ConstructionSubLayerVector.getCPtr(value));
    } get {
      IntPtr cPtr = mte_csharpPINVOKE.mte_cdb_ConstructionLayer_sublayers_get(swigCPtr);
      // The sublayer vector comes back unowned, so disposing it never deletes anything. A zero
      // pointer yields null.
      return (cPtr == IntPtr.Zero) ? null : new ixrarix.std.ConstructionSubLayerVector(cPtr, false);
    } 
  }

  /// <summary>
  /// Creates and owns a fresh native layer.
  /// </summary>
  public ConstructionLayer() : this(mte_csharpPINVOKE.new_mte_cdb_ConstructionLayer(), true) {
  }

}

}
