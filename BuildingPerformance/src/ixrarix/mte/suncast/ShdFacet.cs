/*
 * Exposes a native facet record as properties: two angles, an area, a diffuse shading factor, two
 * uint indices, a long ordinal and a results array. Each property forwards directly to a native
 * getter or setter. Creation, disposal, ownership transfer and the null-to-zero-handle mapping
 * follow the same owned-pointer scheme as ShdCalc.
 */
using System;
using System.Runtime.InteropServices;

namespace ixrarix.mte.suncast;

public class ShdFacet : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal ShdFacet(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Maps null to a zero handle so callers can pass a missing facet to native code without a
  /// separate check.
  /// </summary>
  internal static HandleRef getCPtr(ShdFacet obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  internal static HandleRef swigRelease(ShdFacet obj) {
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

  ~ShdFacet() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  /// <summary>
  /// lock(this) serializes concurrent Dispose calls. The zero-handle check makes every call after
  /// the first a no-op, and the flag is cleared before the native delete, so the delete runs at
  /// most once.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          mte_csharpPINVOKE.delete_mte_suncast_ShdFacet(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public double azimuth {
    set {
      mte_csharpPINVOKE.mte_suncast_ShdFacet_azimuth_set(swigCPtr, value);
    } 
    get {
      double ret = mte_csharpPINVOKE.mte_suncast_ShdFacet_azimuth_get(swigCPtr);
      return ret;
    } 
  }

  public double inclination {
    set {
      mte_csharpPINVOKE.mte_suncast_ShdFacet_inclination_set(swigCPtr, value);
    } 
    get {
      double ret = mte_csharpPINVOKE.mte_suncast_ShdFacet_inclination_get(swigCPtr);
      return ret;
    } 
  }

  public double area {
    set {
      mte_csharpPINVOKE.mte_suncast_ShdFacet_area_set(swigCPtr, value);
    } 
    get {
      double ret = mte_csharpPINVOKE.mte_suncast_ShdFacet_area_get(swigCPtr);
      return ret;
    } 
  }

  public double diffuse_shading_factor {
    set {
      mte_csharpPINVOKE.mte_suncast_ShdFacet_diffuse_shading_factor_set(swigCPtr, value);
    } 
    get {
      double ret = mte_csharpPINVOKE.mte_suncast_ShdFacet_diffuse_shading_factor_get(swigCPtr);
      return ret;
    } 
  }

  /// <summary>
  /// Unsigned, so a negative index cannot be assigned without an explicit cast.
  /// </summary>
  public uint parent_body_index {
    set {
      mte_csharpPINVOKE.mte_suncast_ShdFacet_parent_body_index_set(swigCPtr, value);
    } 
    get {
      uint ret = mte_csharpPINVOKE.mte_suncast_ShdFacet_parent_body_index_get(swigCPtr);
      return ret;
    } 
  }

  public uint index_in_body {
    set {
      mte_csharpPINVOKE.mte_suncast_ShdFacet_index_in_body_set(swigCPtr, value);
    } 
    get {
      uint ret = mte_csharpPINVOKE.mte_suncast_ShdFacet_index_in_body_get(swigCPtr);
      return ret;
    } 
  }

  /// <summary>
  /// A 64-bit signed value, unlike the two uint indices above it.
  /// </summary>
  public long shading_ordinal {
    set {
      mte_csharpPINVOKE.mte_suncast_ShdFacet_shading_ordinal_set(swigCPtr, value);
    } 
    get {
      long ret = mte_csharpPINVOKE.mte_suncast_ShdFacet_shading_ordinal_get(swigCPtr);
      return ret;
    } 
  }

  /// <summary>
  /// The setter sends the array's HandleRef, or a zero handle when value is null. The getter maps a
  /// zero native pointer to null and otherwise wraps the pointer with the ownership flag false, so
  /// this wrapper does not claim the memory. Each get builds a new wrapper object.
  /// </summary>
  public ixrarix.std.FacetResultsArray results {
    set {
      mte_csharpPINVOKE.mte_suncast_ShdFacet_results_set(swigCPtr, ixrarix.std.FacetResultsArray.getCPtr(value));
    } 
    get {
      IntPtr cPtr = mte_csharpPINVOKE.mte_suncast_ShdFacet_results_get(swigCPtr);
      return (cPtr == IntPtr.Zero) ? null : new ixrarix.std.FacetResultsArray(cPtr, false);
    } 
  }

  /// <summary>
  /// Allocates a new native facet and owns it, so Dispose or the finalizer will delete it.
  /// </summary>
  public ShdFacet() : this(mte_csharpPINVOKE.new_mte_suncast_ShdFacet(), true) {
  }

}
