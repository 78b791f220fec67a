/*
 * Wraps a native cooling tower as an AmbientHeatRejectionDevice and adds no properties of its own.
 * The base receives the upcast pointer, while this class keeps the original for its own delete
 * call in Dispose(bool).
 */
namespace ixrarix.mte.hvac {

using System;
using System.Runtime.InteropServices;

public class CoolingTower : AmbientHeatRejectionDevice {
  private HandleRef swigCPtr;

  internal CoolingTower(IntPtr cPtr, bool cMemoryOwn) : base(mte_csharpPINVOKE.mte_hvac_CoolingTower_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(CoolingTower obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  internal static HandleRef swigRelease(CoolingTower obj) {
    if (obj != null) {
      if (!obj.swigCMemOwn)
        throw new global::System.ApplicationException("Cannot release ownership as memory is not owned");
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
          mte_csharpPINVOKE.delete_mte_hvac_CoolingTower(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      // Runs after an owned tower has been deleted and the flag cleared, inside the same lock.
      base.Dispose(disposing);
    }
  }

  public CoolingTower() : this(mte_csharpPINVOKE.new_mte_hvac_CoolingTower(), true) {
  }

}

}
