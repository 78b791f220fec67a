/*
 * Wraps one native sublayer record: a material id plus resistance, factor, density, specific heat
 * capacity and two bool flags, each forwarded through mte_csharpPINVOKE on swigCPtr. Only
 * material_id checks for a pending native exception. The public constructor creates an owned
 * record, which Dispose or the finalizer passes to delete_mte_cdb_ConstructionSubLayer.
 */
namespace ixrarix.mte.cdb {

using System;
using System.Runtime.InteropServices;

public class ConstructionSubLayer : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal ConstructionSubLayer(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    // The HandleRef keeps this wrapper alive while a native call is using its pointer.
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(ConstructionSubLayer obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  internal static HandleRef swigRelease(ConstructionSubLayer obj) {
    if (obj != null) {
      // A non-owning wrapper throws here instead of transferring a pointer.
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

  ~ConstructionSubLayer() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    // Dispose and the finalizer take the same lock, so only one of them can act on a nonzero
    // handle.
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          mte_csharpPINVOKE.delete_mte_cdb_ConstructionSubLayer(swigCPtr);
        }
        // A zero handle here makes any later Dispose a no-op.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public string material_id { set {
      mte_csharpPINVOKE.mte_cdb_ConstructionSubLayer_material_id_set(swigCPtr, value);
      if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    } get {
      string ret = mte_csharpPINVOKE.mte_cdb_ConstructionSubLayer_material_id_get(swigCPtr);
      // Any pending exception is thrown before the string is returned.
      if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public double resistance { set {
      mte_csharpPINVOKE.mte_cdb_ConstructionSubLayer_resistance_set(swigCPtr, value);
    } get {
      return mte_csharpPINVOKE.mte_cdb_ConstructionSubLayer_resistance_get(swigCPtr);
    } 
  }

  public double factor { set {
      // The value is stored as given, with no range check on this side.
      mte_csharpPINVOKE.mte_cdb_ConstructionSubLayer_factor_set(swigCPtr, value);
    } get {
      return mte_csharpPINVOKE.mte_cdb_ConstructionSubLayer_factor_get(swigCPtr);
    } 
  }

  /// <summary>
  /// A plain bool, forwarded with no pending-exception check.
  /// </summary>
  public bool is_true_mat { set {
      mte_csharpPINVOKE.mte_cdb_ConstructionSubLayer_is_true_mat_set(swigCPtr, value);
    } get {
      return mte_csharpPINVOKE.mte_cdb_ConstructionSubLayer_is_true_mat_get(swigCPtr);
    } 
  }

  public bool is_opaque { set {
      mte_csharpPINVOKE.mte_cdb_ConstructionSubLayer_is_opaque_set(swigCPtr, value);
    } get {
      return mte_csharpPINVOKE.mte_cdb_ConstructionSubLayer_is_opaque_get(swigCPtr);
    } 
  }

  public double density { set {
      mte_csharpPINVOKE.mte_cdb_ConstructionSubLayer_density_set(swigCPtr, value);
    } get {
      return mte_csharpPINVOKE.mte_cdb_ConstructionSubLayer_density_get(swigCPtr);
    } 
  }

  public double specific_heat_capacity { set {
      mte_csharpPINVOKE.mte_cdb_ConstructionSubLayer_specific_heat_capacity_set(swigCPtr, value);
    } get {
      return mte_csharpPINVOKE.mte_cdb_ConstructionSubLayer_specific_heat_capacity_get(swigCPtr);
    } 
  }

  /// <summary>
  /// Creates and owns a new native sublayer.
  /// </summary>
  public ConstructionSubLayer() : this(mte_csharpPINVOKE.new_mte_cdb_ConstructionSubLayer(), true) {
  }

}

}
