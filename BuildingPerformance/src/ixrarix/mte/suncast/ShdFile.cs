/*
 * Represents the native contents of a shading file. It holds a validity flag, vectors of rooms,
 * facets and calculations, a diffuse flag, bearing, latitude, a longitude difference, and the
 * first and last calculation timestamps. Every property reads or writes the native object
 * directly. The vector and timestamp getters return non-owning wrappers, and the setters pass the
 * given wrapper's native pointer.
 */
namespace ixrarix.mte.suncast {

using System;
using System.Runtime.InteropServices;

public class ShdFile : IDisposable {
  /// <summary>
  /// Zeroed after disposal; property calls made after Dispose pass a zero handle to native code.
  /// </summary>
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal ShdFile(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(ShdFile obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Throws unless this wrapper owns its object. Otherwise it disposes without deleting and returns
  /// the pointer captured before disposal.
  /// </summary>
  internal static HandleRef swigRelease(ShdFile obj) {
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

  ~ShdFile() {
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
          mte_csharpPINVOKE.delete_mte_suncast_ShdFile(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public bool valid {
    set {
      mte_csharpPINVOKE.mte_suncast_ShdFile_valid_set(swigCPtr, value);
    } 
    get {
      bool ret = mte_csharpPINVOKE.mte_suncast_ShdFile_valid_get(swigCPtr);
      return ret;
    } 
  }

  public ixrarix.std.ShdRoomVector rooms {
    set {
      mte_csharpPINVOKE.mte_suncast_ShdFile_rooms_set(swigCPtr, ixrarix.std.ShdRoomVector.getCPtr(value));
    } 
    get {
      IntPtr cPtr = mte_csharpPINVOKE.mte_suncast_ShdFile_rooms_get(swigCPtr);
      // Same non-owning pattern as the other vector getters: a zero native pointer gives null,
      // otherwise each call returns a new wrapper.
      return (cPtr == IntPtr.Zero) ? null : new ixrarix.std.ShdRoomVector(cPtr, false);
    } 
  }

  public ixrarix.std.ShdFacetVector facets {
    set {
      mte_csharpPINVOKE.mte_suncast_ShdFile_facets_set(swigCPtr, ixrarix.std.ShdFacetVector.getCPtr(value));
    } 
    get {
      IntPtr cPtr = mte_csharpPINVOKE.mte_suncast_ShdFile_facets_get(swigCPtr);
      return (cPtr == IntPtr.Zero) ? null : new ixrarix.std.ShdFacetVector(cPtr, false);
    } 
  }

  public ixrarix.std.ShdCalcVector calcs {
    set {
      mte_csharpPINVOKE.mte_suncast_ShdFile_calcs_set(swigCPtr, ixrarix.std.ShdCalcVector.getCPtr(value));
    } 
    get {
      IntPtr cPtr = mte_csharpPINVOKE.mte_suncast_ShdFile_calcs_get(swigCPtr);
      return (cPtr == IntPtr.Zero) ? null : new ixrarix.std.ShdCalcVector(cPtr, false);
    } 
  }

  public bool diffuse {
    set {
      mte_csharpPINVOKE.mte_suncast_ShdFile_diffuse_set(swigCPtr, value);
    } 
    get {
      bool ret = mte_csharpPINVOKE.mte_suncast_ShdFile_diffuse_get(swigCPtr);
      return ret;
    } 
  }

  /// <summary>
  /// No managed range check applies to bearing, lat or long_diff; values pass to native code
  /// unchanged.
  /// </summary>
  public double bearing {
    set {
      mte_csharpPINVOKE.mte_suncast_ShdFile_bearing_set(swigCPtr, value);
    } 
    get {
      double ret = mte_csharpPINVOKE.mte_suncast_ShdFile_bearing_get(swigCPtr);
      return ret;
    } 
  }

  public double lat {
    set {
      mte_csharpPINVOKE.mte_suncast_ShdFile_lat_set(swigCPtr, value);
    } 
    get {
      double ret = mte_csharpPINVOKE.mte_suncast_ShdFile_lat_get(swigCPtr);
      return ret;
    } 
  }

  public double long_diff {
    set {
      mte_csharpPINVOKE.mte_suncast_ShdFile_long_diff_set(swigCPtr, value);
    } 
    get {
      double ret = mte_csharpPINVOKE.mte_suncast_ShdFile_long_diff_get(swigCPtr);
      return ret;
    } 
  }

  public ShdTimestamp first_calc {
    set {
      // Passes the timestamp's native pointer through ShdTimestamp.getCPtr, so a null timestamp
      // passes a zero pointer.
      mte_csharpPINVOKE.mte_suncast_ShdFile_first_calc_set(swigCPtr, ShdTimestamp.getCPtr(value));
    } 
    get {
      IntPtr cPtr = mte_csharpPINVOKE.mte_suncast_ShdFile_first_calc_get(swigCPtr);
      // Each read returns a fresh non-owning ShdTimestamp, so disposing it clears only its own
      // handle and never deletes the native timestamp.
      return (cPtr == IntPtr.Zero) ? null : new ShdTimestamp(cPtr, false);
    } 
  }

  public ShdTimestamp last_calc {
    set {
      mte_csharpPINVOKE.mte_suncast_ShdFile_last_calc_set(swigCPtr, ShdTimestamp.getCPtr(value));
    } 
    get {
      IntPtr cPtr = mte_csharpPINVOKE.mte_suncast_ShdFile_last_calc_get(swigCPtr);
      return (cPtr == IntPtr.Zero) ? null : new ShdTimestamp(cPtr, false);
    } 
  }

  public ShdFile() : this(mte_csharpPINVOKE.new_mte_suncast_ShdFile(), true) {
  }

}

}
