/*
 * Holds a facet's shading result in native memory: external and internal patch areas as doubles,
 * plus a vector of patches. All three are read and written through native accessors. The public
 * constructor creates and owns a native object, which is deleted on Dispose or finalization. The
 * patches getter returns a non-owning view.
 */
namespace ixrarix.mte.suncast {

using System;
using System.Runtime.InteropServices;

public class ShdFacetResult : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal ShdFacetResult(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Null maps to a zero handle, so callers can hand a missing result to native code as a null
  /// pointer.
  /// </summary>
  internal static HandleRef getCPtr(ShdFacetResult obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  internal static HandleRef swigRelease(ShdFacetResult obj) {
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

  ~ShdFacetResult() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  /// <summary>
  /// A second call finds a zero handle and does nothing. Only an owning wrapper calls delete.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          mte_csharpPINVOKE.delete_mte_suncast_ShdFacetResult(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public double external_patch_area {
    set {
      mte_csharpPINVOKE.mte_suncast_ShdFacetResult_external_patch_area_set(swigCPtr, value);
    } 
    get {
      double ret = mte_csharpPINVOKE.mte_suncast_ShdFacetResult_external_patch_area_get(swigCPtr);
      return ret;
    } 
  }

  public double internal_patch_area {
    set {
      mte_csharpPINVOKE.mte_suncast_ShdFacetResult_internal_patch_area_set(swigCPtr, value);
    } 
    get {
      double ret = mte_csharpPINVOKE.mte_suncast_ShdFacetResult_internal_patch_area_get(swigCPtr);
      return ret;
    } 
  }

  public ixrarix.std.ShdFacetPatchVector patches {
    set {
      mte_csharpPINVOKE.mte_suncast_ShdFacetResult_patches_set(swigCPtr, ixrarix.std.ShdFacetPatchVector.getCPtr(value));
    } 
    get {
      IntPtr cPtr = mte_csharpPINVOKE.mte_suncast_ShdFacetResult_patches_get(swigCPtr);
      // Each read makes a new non-owning wrapper, so disposing it never deletes the vector. A zero
      // native pointer gives null.
      return (cPtr == IntPtr.Zero) ? null : new ixrarix.std.ShdFacetPatchVector(cPtr, false);
    } 
  }

  public ShdFacetResult() : this(mte_csharpPINVOKE.new_mte_suncast_ShdFacetResult(), true) {
  }

}

}
