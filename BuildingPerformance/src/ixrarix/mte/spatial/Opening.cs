/*
 * Wraps a native opening record. The default constructor allocates and owns the native object, and
 * each property forwards one field read or write through the stored handle. Key, OpeningType and
 * Face values cross as int, bool and int fields pass straight through, and the three string
 * properties rethrow any exception the native side left pending. Disposal frees the native object
 * only when this wrapper owns it, and deletes it at most once.
 */
namespace ixrarix.mte.spatial {

using System;
using System.Runtime.InteropServices;

public class Opening : IDisposable {
  private HandleRef swigCPtr;
  /// <summary>
  /// Ownership flag read by Dispose; swigRelease clears it before disposing so the native object
  /// outlives this wrapper.
  /// </summary>
  protected bool swigCMemOwn;

  internal Opening(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(Opening obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Returns a zero handle for null. For a non-owning wrapper it throws ApplicationException and
  /// leaves the wrapper unchanged.
  /// </summary>
  internal static HandleRef swigRelease(Opening obj) {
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

  /// <summary>
  /// Finalizer path for wrappers that were never disposed; it deletes the native object only if
  /// ownership is still held.
  /// </summary>
  ~Opening() {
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
          mte_csharpPINVOKE.delete_mte_spatial_Opening(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public Key id {
    set {
      mte_csharpPINVOKE.mte_spatial_Opening_id_set(swigCPtr, (int)value);
    } 
    get {
      return (Key)mte_csharpPINVOKE.mte_spatial_Opening_id_get(swigCPtr);
    } 
  }

  /// <summary>
  /// Cast to and from int with no range check, so an int from native code outside OpeningType's
  /// named values still yields an OpeningType.
  /// </summary>
  public OpeningType type {
    set {
      mte_csharpPINVOKE.mte_spatial_Opening_type_set(swigCPtr, (int)value);
    } 
    get {
      return (OpeningType)mte_csharpPINVOKE.mte_spatial_Opening_type_get(swigCPtr);
    } 
  }

  public bool user_type {
    set {
      mte_csharpPINVOKE.mte_spatial_Opening_user_type_set(swigCPtr, value);
    } 
    get {
      return mte_csharpPINVOKE.mte_spatial_Opening_user_type_get(swigCPtr);
    } 
  }

  public string import_id {
    set {
      mte_csharpPINVOKE.mte_spatial_Opening_import_id_set(swigCPtr, value);
      if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      string ret = mte_csharpPINVOKE.mte_spatial_Opening_import_id_get(swigCPtr);
      if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public string construction {
    set {
      mte_csharpPINVOKE.mte_spatial_Opening_construction_set(swigCPtr, value);
      if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      string ret = mte_csharpPINVOKE.mte_spatial_Opening_construction_get(swigCPtr);
      if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public string macroflo_opening_id {
    set {
      mte_csharpPINVOKE.mte_spatial_Opening_macroflo_opening_id_set(swigCPtr, value);
      if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      string ret = mte_csharpPINVOKE.mte_spatial_Opening_macroflo_opening_id_get(swigCPtr);
      if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// Plain int forwarded both ways without a pending-exception check.
  /// </summary>
  public int ref_num {
    set {
      mte_csharpPINVOKE.mte_spatial_Opening_ref_num_set(swigCPtr, value);
    } 
    get {
      return mte_csharpPINVOKE.mte_spatial_Opening_ref_num_get(swigCPtr);
    } 
  }

  /// <summary>
  /// Fully qualified Face enum, cast through int like type and id.
  /// </summary>
  public ixrarix.mte.geometry.Face geom_tag {
    set {
      mte_csharpPINVOKE.mte_spatial_Opening_geom_tag_set(swigCPtr, (int)value);
    } 
    get {
      return (ixrarix.mte.geometry.Face)mte_csharpPINVOKE.mte_spatial_Opening_geom_tag_get(swigCPtr);
    } 
  }

  /// <summary>
  /// Allocates a native object and takes ownership of it, so Dispose or the finalizer will delete
  /// it.
  /// </summary>
  public Opening() : this(mte_csharpPINVOKE.new_mte_spatial_Opening(), true) {
  }

}

}
