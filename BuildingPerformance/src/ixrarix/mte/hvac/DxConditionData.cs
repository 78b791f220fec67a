/*
 * Wraps a native record of five doubles and two booleans, each read and written straight through
 * mte_csharpPINVOKE with no caching on the C# side. As a root type it holds its own ownership flag
 * and finalizer. Instances built with the public constructor own their native memory. Instances
 * made internally with cMemoryOwn false, as DxCoolingSystem.rated_condition does, never delete it.
 */
namespace ixrarix.mte.hvac {

using System;
using System.Runtime.InteropServices;

public class DxConditionData : IDisposable {
  private HandleRef swigCPtr;
  /// <summary>
  /// True only when Dispose must delete the native object; it is cleared on deletion or release, so
  /// deletion cannot happen twice through this wrapper.
  /// </summary>
  protected bool swigCMemOwn;

  internal DxConditionData(global::System.IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(DxConditionData obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  internal static HandleRef swigRelease(DxConditionData obj) {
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

  /// <summary>
  /// Runs Dispose(false) when the object was never disposed explicitly, so an owned native object
  /// still goes through the delete path.
  /// </summary>
  ~DxConditionData() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    global::System.GC.SuppressFinalize(this);
  }

  /// <summary>
  /// The lock keeps the check and clear of the flag as one step across threads; a repeat call finds
  /// a zero handle and skips the body.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          mte_csharpPINVOKE.delete_mte_hvac_DxConditionData(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public double todb { set {
      mte_csharpPINVOKE.mte_hvac_DxConditionData_todb_set(swigCPtr, value);
    } 
    get {
      double ret = mte_csharpPINVOKE.mte_hvac_DxConditionData_todb_get(swigCPtr);
      return ret;
    } 
  }

  public double tewb { set {
      mte_csharpPINVOKE.mte_hvac_DxConditionData_tewb_set(swigCPtr, value);
    } 
    get {
      double ret = mte_csharpPINVOKE.mte_hvac_DxConditionData_tewb_get(swigCPtr);
      return ret;
    } 
  }

  public double cop { set {
      mte_csharpPINVOKE.mte_hvac_DxConditionData_cop_set(swigCPtr, value);
    } 
    get {
      double ret = mte_csharpPINVOKE.mte_hvac_DxConditionData_cop_get(swigCPtr);
      return ret;
    } 
  }

  public double eer { set {
      mte_csharpPINVOKE.mte_hvac_DxConditionData_eer_set(swigCPtr, value);
    } 
    get {
      double ret = mte_csharpPINVOKE.mte_hvac_DxConditionData_eer_get(swigCPtr);
      return ret;
    } 
  }

  public double eer_nf { set {
      mte_csharpPINVOKE.mte_hvac_DxConditionData_eer_nf_set(swigCPtr, value);
    } 
    get {
      double ret = mte_csharpPINVOKE.mte_hvac_DxConditionData_eer_nf_get(swigCPtr);
      return ret;
    } 
  }

  /// <summary>
  /// Kept as a separate flag next to eer; nothing here links the two, so setting eer leaves this
  /// flag unchanged.
  /// </summary>
  public bool enable_eer { set {
      mte_csharpPINVOKE.mte_hvac_DxConditionData_enable_eer_set(swigCPtr, value);
    } 
    get {
      bool ret = mte_csharpPINVOKE.mte_hvac_DxConditionData_enable_eer_get(swigCPtr);
      return ret;
    } 
  }

  public bool enable_eer_nf { set {
      mte_csharpPINVOKE.mte_hvac_DxConditionData_enable_eer_nf_set(swigCPtr, value);
    } 
    get {
      bool ret = mte_csharpPINVOKE.mte_hvac_DxConditionData_enable_eer_nf_get(swigCPtr);
      return ret;
    } 
  }

  public DxConditionData() : this(mte_csharpPINVOKE.new_mte_hvac_DxConditionData(), true) {
  }

}

}
