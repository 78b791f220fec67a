/*
 * Wraps a native landscape record in a C# object. The default constructor allocates the native
 * object and takes ownership of it. Each property reads or writes one native field through a
 * P/Invoke call on the stored handle. Dispose or the finalizer frees the native object only if
 * this wrapper owns it. Enum-typed fields cross the boundary as int, and the string field rethrows
 * any exception the native side left pending.
 */
namespace ixrarix.mte.spatial {
using ixrarix.mte.geometry;

using System;
using System.Runtime.InteropServices;

public class Landscape : IDisposable {
  /// <summary>
  /// Native pointer held as a HandleRef, so this wrapper stays reachable for the length of each
  /// P/Invoke call; it is zeroed once the wrapper is disposed or released.
  /// </summary>
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal Landscape(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(Landscape obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Hands native ownership to the caller. It throws if this wrapper does not own the object, and
  /// it clears the flag before disposing so the native object is not deleted. It returns the
  /// pointer captured before Dispose zeroed it.
  /// </summary>
  internal static HandleRef swigRelease(Landscape obj) {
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

  ~Landscape() {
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
          mte_csharpPINVOKE.delete_mte_spatial_Landscape(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public Key id {
    set {
      mte_csharpPINVOKE.mte_spatial_Landscape_id_set(swigCPtr, (int)value);
    } 
    get {
      return (Key)mte_csharpPINVOKE.mte_spatial_Landscape_id_get(swigCPtr);
    } 
  }

  public LandscapeType type {
    set {
      mte_csharpPINVOKE.mte_spatial_Landscape_type_set(swigCPtr, (int)value);
    } 
    get {
      return (LandscapeType)mte_csharpPINVOKE.mte_spatial_Landscape_type_get(swigCPtr);
    } 
  }

  public string import_id {
    set {
      mte_csharpPINVOKE.mte_spatial_Landscape_import_id_set(swigCPtr, value);
      if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      string ret = mte_csharpPINVOKE.mte_spatial_Landscape_import_id_get(swigCPtr);
      if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public Face geom_tag {
    set {
      mte_csharpPINVOKE.mte_spatial_Landscape_geom_tag_set(swigCPtr, (int)value);
    } 
    get {
      return (Face)mte_csharpPINVOKE.mte_spatial_Landscape_geom_tag_get(swigCPtr);
    } 
  }

  public Landscape() : this(mte_csharpPINVOKE.new_mte_spatial_Landscape(), true) {
  }

}

}
