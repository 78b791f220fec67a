/*
 * Wraps a native surface proxy and exposes its type, a spatial SurfaceType stored natively as an
 * int. The public constructor allocates and owns a new native surface, while the internal one
 * adopts a pointer with the ownership flag it is given.
 */
namespace ixrarix.mte.spatial.proxies {

using System;
using System.Runtime.InteropServices;

public class Surface : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal Surface(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(Surface obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~Surface() {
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
          mte_csharpPINVOKE.delete_mte_spatial_proxies_Surface(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public ixrarix.mte.spatial.SurfaceType type {
    set {
      // The enum is sent as its int value without any range check, so an undefined number is
      // stored as it is.
      mte_csharpPINVOKE.mte_spatial_proxies_Surface_type_set(swigCPtr, (int)value);
    } 
    get {
      ixrarix.mte.spatial.SurfaceType ret = (ixrarix.mte.spatial.SurfaceType)mte_csharpPINVOKE.mte_spatial_proxies_Surface_type_get(swigCPtr);
      return ret;
    } 
  }

  /// <summary>
  /// Passing true makes this wrapper responsible for deleting the native surface it creates.
  /// </summary>
  public Surface() : this(mte_csharpPINVOKE.new_mte_spatial_proxies_Surface(), true) {
  }

}

}
