/*
 * Wraps a native model record. Its properties forward reads and writes of an identifier, several
 * text fields, a site rotation, a byte vector and a map of buildings to the native object through
 * the stored handle. The default constructor allocates and owns the native object. Instances
 * returned by ModelBuilder.get_model are built with ownership off, so disposing them deletes
 * nothing. String properties check for a native exception left pending after the call and rethrow
 * it.
 */
namespace ixrarix.mte.spatial {

using System;
using System.Runtime.InteropServices;

public class Model : IDisposable {
  private HandleRef swigCPtr;
  /// <summary>
  /// True when Dispose must delete the native object. It is cleared before deletion, so a second
  /// Dispose, or the finalizer after swigRelease, does nothing.
  /// </summary>
  protected bool swigCMemOwn;

  internal Model(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(Model obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  internal static HandleRef swigRelease(Model obj) {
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

  ~Model() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  /// <summary>
  /// Dispose and the finalizer both run these same steps. The lock and the zero-handle check make
  /// repeated calls harmless.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          mte_csharpPINVOKE.delete_mte_spatial_Model(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public Key id {
    set {
      mte_csharpPINVOKE.mte_spatial_Model_id_set(swigCPtr, (int)value);
    } 
    get {
      return (Key)mte_csharpPINVOKE.mte_spatial_Model_id_get(swigCPtr);
    } 
  }

  public string name {
    set {
      mte_csharpPINVOKE.mte_spatial_Model_name_set(swigCPtr, value);
      if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      string ret = mte_csharpPINVOKE.mte_spatial_Model_name_get(swigCPtr);
      if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public string import_id {
    set {
      mte_csharpPINVOKE.mte_spatial_Model_import_id_set(swigCPtr, value);
      if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      string ret = mte_csharpPINVOKE.mte_spatial_Model_import_id_get(swigCPtr);
      if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public string product_name {
    set {
      mte_csharpPINVOKE.mte_spatial_Model_product_name_set(swigCPtr, value);
      if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      string ret = mte_csharpPINVOKE.mte_spatial_Model_product_name_get(swigCPtr);
      if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public string product_version {
    set {
      mte_csharpPINVOKE.mte_spatial_Model_product_version_set(swigCPtr, value);
      if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      string ret = mte_csharpPINVOKE.mte_spatial_Model_product_version_get(swigCPtr);
      if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// Plain double passed straight through with no pending-exception check, unlike the string
  /// properties.
  /// </summary>
  public double site_rotation {
    set {
      mte_csharpPINVOKE.mte_spatial_Model_site_rotation_set(swigCPtr, value);
    } 
    get {
      return mte_csharpPINVOKE.mte_spatial_Model_site_rotation_get(swigCPtr);
    } 
  }

  /// <summary>
  /// The getter maps a zero native pointer to null; otherwise it wraps the pointer with ownership
  /// off, so disposing the returned ByteVector frees nothing. The setter passes the value's handle,
  /// which is a zero handle when value is null.
  /// </summary>
  public ixrarix.std.ByteVector geom_dat {
    set {
      mte_csharpPINVOKE.mte_spatial_Model_geom_dat_set(swigCPtr, ixrarix.std.ByteVector.getCPtr(value));
    } 
    get {
      IntPtr cPtr = mte_csharpPINVOKE.mte_spatial_Model_geom_dat_get(swigCPtr);
      return (cPtr == IntPtr.Zero) ? null : new ixrarix.std.ByteVector(cPtr, false);
    } 
  }

  /// <summary>
  /// Same pattern as geom_dat: the returned map does not own its native storage, and every get
  /// builds a new wrapper around the pointer the native side returns.
  /// </summary>
  public ixrarix.std.KeyBuildingMap buildings {
    set {
      mte_csharpPINVOKE.mte_spatial_Model_buildings_set(swigCPtr, ixrarix.std.KeyBuildingMap.getCPtr(value));
    } 
    get {
      IntPtr cPtr = mte_csharpPINVOKE.mte_spatial_Model_buildings_get(swigCPtr);
      return (cPtr == IntPtr.Zero) ? null : new ixrarix.std.KeyBuildingMap(cPtr, false);
    } 
  }

  public Model() : this(mte_csharpPINVOKE.new_mte_spatial_Model(), true) {
  }

}

}
