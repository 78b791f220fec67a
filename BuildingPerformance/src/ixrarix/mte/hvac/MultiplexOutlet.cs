/*
 * Exposes a native multiplex outlet as a Component with no fields of its own. It keeps the derived
 * pointer, passes the upcast pointer to Component, and frees the native object on Dispose only if
 * it owns it.
 */
using System;
using System.Runtime.InteropServices;

namespace ixrarix.mte.hvac {

public class MultiplexOutlet : Component {
  private HandleRef swigCPtr;

  internal MultiplexOutlet(IntPtr cPtr, bool cMemoryOwn) : base(mte_csharpPINVOKE.mte_hvac_MultiplexOutlet_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(MultiplexOutlet obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Releasing a non-owning outlet throws. Releasing an owning one gives up ownership and returns
  /// the pointer for the new owner.
  /// </summary>
  internal static HandleRef swigRelease(MultiplexOutlet obj) {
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
          mte_csharpPINVOKE.delete_mte_hvac_MultiplexOutlet(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public MultiplexOutlet() : this(mte_csharpPINVOKE.new_mte_hvac_MultiplexOutlet(), true) {
  }

}

}
