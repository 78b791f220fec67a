/*
 * Exposes a native multiplex inlet as a Component with no fields of its own. It keeps its own
 * pointer, hands the upcast pointer to Component, and deletes the native object on Dispose only
 * when it owns it.
 */
using System;
using System.Runtime.InteropServices;

namespace ixrarix.mte.hvac {

public class MultiplexInlet : Component {
  private HandleRef swigCPtr;

  internal MultiplexInlet(IntPtr cPtr, bool cMemoryOwn) : base(mte_csharpPINVOKE.mte_hvac_MultiplexInlet_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(MultiplexInlet obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  internal static HandleRef swigRelease(MultiplexInlet obj) {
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
          // Ownership is already cleared at this point, so Component's Dispose sees the shared
          // flag as false when it runs.
          mte_csharpPINVOKE.delete_mte_hvac_MultiplexInlet(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  /// <summary>
  /// Creates a new native inlet and owns it.
  /// </summary>
  public MultiplexInlet() : this(mte_csharpPINVOKE.new_mte_hvac_MultiplexInlet(), true) {
  }

}

}
