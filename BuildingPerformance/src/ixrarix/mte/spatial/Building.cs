/*
 * Wraps a native building record behind a managed handle. The id, name, import id and geometry tag
 * are read and written directly through native accessor calls. The space, surface and opening maps
 * are exposed as wrappers over native memory. An instance made with the public constructor owns
 * its native object and deletes it on Dispose or finalization. getCPtr and swigRelease let other
 * wrappers pass this object's native pointer or take it over.
 */
namespace ixrarix.mte.spatial {

using System;
using System.Runtime.InteropServices;

public class Building : IDisposable {
  /// <summary>
  /// Handle to the native object. HandleRef keeps this wrapper reachable until a native call using
  /// it returns, so the finalizer cannot delete the object mid-call. It is zeroed after disposal.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True when this wrapper must delete its native object. It is cleared before deletion and on
  /// release, so deletion happens at most once.
  /// </summary>
  protected bool swigCMemOwn;

  internal Building(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(Building obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Hands the native pointer to a new owner. It throws if this wrapper does not own the object;
  /// otherwise it clears ownership, disposes without deleting, and returns the pointer captured
  /// beforehand. Null yields a zero handle.
  /// </summary>
  internal static HandleRef swigRelease(Building obj) {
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

  ~Building() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  /// <summary>
  /// A second call sees a zero handle and does nothing, and delete runs only for an owning wrapper.
  /// The disposing flag is never consulted.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          mte_csharpPINVOKE.delete_mte_spatial_Building(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public Key id {
    set {
      mte_csharpPINVOKE.mte_spatial_Building_id_set(swigCPtr, (int)value);
    } 
    get {
      Key ret = (Key)mte_csharpPINVOKE.mte_spatial_Building_id_get(swigCPtr);
      return ret;
    } 
  }

  public string name {
    set {
      mte_csharpPINVOKE.mte_spatial_Building_name_set(swigCPtr, value);
      if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      string ret = mte_csharpPINVOKE.mte_spatial_Building_name_get(swigCPtr);
      if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public string import_id {
    set {
      mte_csharpPINVOKE.mte_spatial_Building_import_id_set(swigCPtr, value);
      if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      string ret = mte_csharpPINVOKE.mte_spatial_Building_import_id_get(swigCPtr);
      if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public ixrarix.mte.geometry.Group geom_tag {
    set {
      mte_csharpPINVOKE.mte_spatial_Building_geom_tag_set(swigCPtr, (int)value);
    } 
    get {
      ixrarix.mte.geometry.Group ret = (ixrarix.mte.geometry.Group)mte_csharpPINVOKE.mte_spatial_Building_geom_tag_get(swigCPtr);
      return ret;
    } 
  }

  public ixrarix.std.KeySpaceMap spaces {
    set {
      mte_csharpPINVOKE.mte_spatial_Building_spaces_set(swigCPtr, ixrarix.std.KeySpaceMap.getCPtr(value));
    } 
    get {
      IntPtr cPtr = mte_csharpPINVOKE.mte_spatial_Building_spaces_get(swigCPtr);
      // Each read builds a fresh non-owning wrapper, so disposing it never deletes the map. A zero
      // native pointer gives null.
      return (cPtr == IntPtr.Zero) ? null : new ixrarix.std.KeySpaceMap(cPtr, false);
    } 
  }

  public ixrarix.std.KeySurfaceMap surfaces {
    set {
      mte_csharpPINVOKE.mte_spatial_Building_surfaces_set(swigCPtr, ixrarix.std.KeySurfaceMap.getCPtr(value));
    } 
    get {
      IntPtr cPtr = mte_csharpPINVOKE.mte_spatial_Building_surfaces_get(swigCPtr);
      return (cPtr == IntPtr.Zero) ? null : new ixrarix.std.KeySurfaceMap(cPtr, false);
    } 
  }

  public ixrarix.std.KeyOpeningMap openings {
    set {
      mte_csharpPINVOKE.mte_spatial_Building_openings_set(swigCPtr, ixrarix.std.KeyOpeningMap.getCPtr(value));
    } 
    get {
      IntPtr cPtr = mte_csharpPINVOKE.mte_spatial_Building_openings_get(swigCPtr);
      return (cPtr == IntPtr.Zero) ? null : new ixrarix.std.KeyOpeningMap(cPtr, false);
    } 
  }

  public Building() : this(mte_csharpPINVOKE.new_mte_spatial_Building(), true) {
  }

}

}
