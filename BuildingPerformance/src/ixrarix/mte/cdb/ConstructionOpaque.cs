/*
 * Wraps a native opaque-construction record holding an int subtype and a double solar
 * absorptivity, both forwarded unchecked through mte_csharpPINVOKE. swigCMemOwn decides whether
 * Dispose, the finalizer or swigRelease sends the pointer to the delete call or hands it to a new
 * owner.
 */
namespace ixrarix.mte.cdb {

using System;
using System.Runtime.InteropServices;

public class ConstructionOpaque : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal ConstructionOpaque(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(ConstructionOpaque obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  internal static HandleRef swigRelease(ConstructionOpaque obj) {
    if (obj != null) {
      // Only an owned pointer can be released. The flag is cleared before Dispose, so no delete
      // happens.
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

  ~ConstructionOpaque() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        // The delete call is skipped for non-owned pointers, whose handle is still zeroed below.
        if (swigCMemOwn) {
          swigCMemOwn = false;
          mte_csharpPINVOKE.delete_mte_cdb_ConstructionOpaque(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public int subtype { set {
      // Any int is stored, because this side defines no valid range.
      mte_csharpPINVOKE.mte_cdb_ConstructionOpaque_subtype_set(swigCPtr, value);
    } get {
      return mte_csharpPINVOKE.mte_cdb_ConstructionOpaque_subtype_get(swigCPtr);
    } 
  }

  public double solar_absorptivity { set {
      mte_csharpPINVOKE.mte_cdb_ConstructionOpaque_solar_absorptivity_set(swigCPtr, value);
    } get {
      return mte_csharpPINVOKE.mte_cdb_ConstructionOpaque_solar_absorptivity_get(swigCPtr);
    } 
  }

  public ConstructionOpaque() : this(mte_csharpPINVOKE.new_mte_cdb_ConstructionOpaque(), true) {
  }

}

}
