/*
 * Wraps a native ComponentLocation holding integer x and y and a long multiplex_layer. Each value
 * is read and written straight through mte_csharpPINVOKE, with no copy cached in .NET. swigCMemOwn
 * decides whether disposal deletes the native object. The public constructor creates one it owns,
 * and the internal constructor can adopt an existing pointer without ownership. Dispose, the
 * finalizer and swigRelease all go through Dispose(bool), which zeroes the handle so later calls
 * do nothing.
 */
using System;
using System.Runtime.InteropServices;

namespace ixrarix.mte.hvac;

public class ComponentLocation : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal ComponentLocation(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(ComponentLocation obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Hands native ownership to the caller. Because the flag is cleared first, Dispose only zeroes
  /// this wrapper's handle and skips the delete, while the returned copy still holds the pointer.
  /// Null gives a zero handle.
  /// </summary>
  internal static HandleRef swigRelease(ComponentLocation obj) {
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

  ~ComponentLocation() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          mte_csharpPINVOKE.delete_mte_hvac_ComponentLocation(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public int x { 
    set {
      mte_csharpPINVOKE.mte_hvac_ComponentLocation_x_set(swigCPtr, value);
    } 
    get {
      return mte_csharpPINVOKE.mte_hvac_ComponentLocation_x_get(swigCPtr);
    } 
  }

  public int y { 
    set {
      mte_csharpPINVOKE.mte_hvac_ComponentLocation_y_set(swigCPtr, value);
    } 
    get {
      return mte_csharpPINVOKE.mte_hvac_ComponentLocation_y_get(swigCPtr);
    } 
  }

  public long multiplex_layer { 
    set {
      mte_csharpPINVOKE.mte_hvac_ComponentLocation_multiplex_layer_set(swigCPtr, value);
    } 
    get {
      return mte_csharpPINVOKE.mte_hvac_ComponentLocation_multiplex_layer_get(swigCPtr);
    } 
  }

  public ComponentLocation() : this(mte_csharpPINVOKE.new_mte_hvac_ComponentLocation(), true) {
  }

}
