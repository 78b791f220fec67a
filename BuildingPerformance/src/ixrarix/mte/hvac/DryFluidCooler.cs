/*
 * Wraps a native object that adds nothing beyond construction, ownership transfer and disposal;
 * every other member comes from AmbientHeatRejectionDevice. Dispose releases this layer's handle
 * first, deleting the native object only when owned, then lets the base run its own disposal.
 */
namespace ixrarix.mte.hvac {

using System;
using System.Runtime.InteropServices;

public class DryFluidCooler : AmbientHeatRejectionDevice {
  private HandleRef swigCPtr;

  internal DryFluidCooler(global::System.IntPtr cPtr, bool cMemoryOwn) : base(mte_csharpPINVOKE.mte_hvac_DryFluidCooler_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(DryFluidCooler obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Hands native ownership to the caller: the flag is cleared before Dispose, so the handle is
  /// zeroed without deleting and the saved handle is returned; null yields a zero handle.
  /// </summary>
  internal static HandleRef swigRelease(DryFluidCooler obj) {
    if (obj != null) {
      if (!obj.swigCMemOwn)
        throw new global::System.ApplicationException("Cannot release ownership as memory is not owned");
      HandleRef ptr = obj.swigCPtr;
      obj.swigCMemOwn = false;
      obj.Dispose();
      return ptr;
    }
    return new HandleRef(null, IntPtr.Zero);
  }

  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          mte_csharpPINVOKE.delete_mte_hvac_DryFluidCooler(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public DryFluidCooler() : this(mte_csharpPINVOKE.new_mte_hvac_DryFluidCooler(), true) {
  }

}

}
