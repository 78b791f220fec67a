/*
 * Wraps a native patch record holding a double area and a uint source_opening, both read and
 * written directly through native calls. It shares the owned-pointer lifecycle of the other
 * wrappers: the default constructor creates and owns a native object, Dispose deletes it once, and
 * swigRelease hands it to another owner.
 */
using System;
using System.Runtime.InteropServices;

namespace ixrarix.mte.suncast;

public class ShdFacetPatch : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal ShdFacetPatch(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Lets other wrappers pass this object to native calls, with null becoming a zero handle,
  /// without exposing the private field.
  /// </summary>
  internal static HandleRef getCPtr(ShdFacetPatch obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  internal static HandleRef swigRelease(ShdFacetPatch obj) {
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
  /// Runs only if Dispose was never called, because Dispose suppresses finalization. It passes
  /// false, but the cleanup path does not branch on that argument.
  /// </summary>
  ~ShdFacetPatch() {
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
          mte_csharpPINVOKE.delete_mte_suncast_ShdFacetPatch(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public double area {
    set {
      mte_csharpPINVOKE.mte_suncast_ShdFacetPatch_area_set(swigCPtr, value);
    } 
    get {
      double ret = mte_csharpPINVOKE.mte_suncast_ShdFacetPatch_area_get(swigCPtr);
      return ret;
    } 
  }

  /// <summary>
  /// Unsigned, so a negative value needs an explicit cast.
  /// </summary>
  public uint source_opening {
    set {
      mte_csharpPINVOKE.mte_suncast_ShdFacetPatch_source_opening_set(swigCPtr, value);
    } 
    get {
      uint ret = mte_csharpPINVOKE.mte_suncast_ShdFacetPatch_source_opening_get(swigCPtr);
      return ret;
    } 
  }

  public ShdFacetPatch() : this(mte_csharpPINVOKE.new_mte_suncast_ShdFacetPatch(), true) {
  }

}
