/*
 * Wraps a native ComponentEx object for .NET through mte_csharpPINVOKE calls, layered on the
 * Component wrapper. The constructor gives the base an upcast pointer and keeps its own. Disposal
 * frees this class's native object before letting the base clean up its part. The category
 * property reads and writes the native field directly.
 */
using System;
using System.Runtime.InteropServices;

namespace ixrarix.mte.hvac;

public class ComponentEx : Component {
  private HandleRef swigCPtr;

  /// <summary>
  /// The base receives the upcast pointer, while swigCPtr keeps the original cPtr, so native calls
  /// for this class's own members use the derived pointer.
  /// </summary>
  internal ComponentEx(IntPtr cPtr, bool cMemoryOwn) : base(mte_csharpPINVOKE.mte_hvac_ComponentEx_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(ComponentEx obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  internal static HandleRef swigRelease(ComponentEx obj) {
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

  protected override void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          mte_csharpPINVOKE.delete_mte_hvac_ComponentEx(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public ComponentCategory category {
    set {
      mte_csharpPINVOKE.mte_hvac_ComponentEx_category_set(swigCPtr, (int)value);
    } 
    get {
      return (ComponentCategory)mte_csharpPINVOKE.mte_hvac_ComponentEx_category_get(swigCPtr);
    } 
  }
  public ComponentEx() : this(mte_csharpPINVOKE.new_mte_hvac_ComponentEx(), true) {
  }

}
