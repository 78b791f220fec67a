/*
 * Wraps a native building summary: an identifier plus counts of spaces, surfaces and openings.
 * Every property goes straight to the native field, so a value written is what the next read
 * returns from native memory. Disposal deletes the native record only when this wrapper owns it.
 */
namespace ixrarix {
namespace mte {
namespace project {

using System;
using System.Runtime.InteropServices;

public class BuildingInfo : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal BuildingInfo(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(BuildingInfo obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  internal static HandleRef swigRelease(BuildingInfo obj) {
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

  ~BuildingInfo() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  /// <summary>
  /// Locking on the instance serializes disposal between user code and the finalizer thread. The
  /// zero-handle check makes any repeat call a no-op.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          mte_csharpPINVOKE.delete_mte_project_BuildingInfo(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public Key building_id {
    set {
      // The Key value is passed as its int form, and the getter casts the int back without
      // checking that it is a named member.
      mte_csharpPINVOKE.mte_project_BuildingInfo_building_id_set(swigCPtr, (int)value);
    } 
    get {
      return (Key)mte_csharpPINVOKE.mte_project_BuildingInfo_building_id_get(swigCPtr);
    } 
  }

  /// <summary>
  /// Declared uint, so a negative count cannot be passed from managed code.
  /// </summary>
  public uint num_spaces {
    set {
      mte_csharpPINVOKE.mte_project_BuildingInfo_num_spaces_set(swigCPtr, value);
    } 
    get {
      return mte_csharpPINVOKE.mte_project_BuildingInfo_num_spaces_get(swigCPtr);
    } 
  }

  public uint num_surfaces {
    set {
      mte_csharpPINVOKE.mte_project_BuildingInfo_num_surfaces_set(swigCPtr, value);
    } 
    get {
      return mte_csharpPINVOKE.mte_project_BuildingInfo_num_surfaces_get(swigCPtr);
    } 
  }

  public uint num_openings {
    set {
      mte_csharpPINVOKE.mte_project_BuildingInfo_num_openings_set(swigCPtr, value);
    } 
    get {
      return mte_csharpPINVOKE.mte_project_BuildingInfo_num_openings_get(swigCPtr);
    } 
  }

  /// <summary>
  /// Allocates a fresh native record and passes true, so this wrapper is responsible for deleting
  /// it.
  /// </summary>
  public BuildingInfo() : this(mte_csharpPINVOKE.new_mte_project_BuildingInfo(), true) {
  }

}

}
}
}
