/*
 * Wraps a native HeatRecoveryLoop, a Component that adds one flag, heat_recovery_loop_used, read
 * and written through P/Invoke on every access. The public constructor owns the native object and
 * Dispose deletes it.
 */
namespace ixrarix.mte.hvac {
using System;
using System.Runtime.InteropServices;

public class HeatRecoveryLoop : Component {
  private HandleRef swigCPtr;

  /// <summary>
  /// The base gets the upcast pointer, and this class keeps the original; both share the inherited
  /// ownership flag.
  /// </summary>
  internal HeatRecoveryLoop(IntPtr cPtr, bool cMemoryOwn) : base(mte_csharpPINVOKE.mte_hvac_HeatRecoveryLoop_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(HeatRecoveryLoop obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Hands the handle to the caller only from an owned wrapper; otherwise throws, and null gives a
  /// zero handle.
  /// </summary>
  internal static HandleRef swigRelease(HeatRecoveryLoop obj) {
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
  /// The handle is zeroed under the lock, so repeat calls skip the delete before the base is
  /// disposed.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          mte_csharpPINVOKE.delete_mte_hvac_HeatRecoveryLoop(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public bool heat_recovery_loop_used { set {
      mte_csharpPINVOKE.mte_hvac_HeatRecoveryLoop_heat_recovery_loop_used_set(swigCPtr, value);
    } get {
      return mte_csharpPINVOKE.mte_hvac_HeatRecoveryLoop_heat_recovery_loop_used_get(swigCPtr);
    } }

  public HeatRecoveryLoop() : this(mte_csharpPINVOKE.new_mte_hvac_HeatRecoveryLoop(), true) {
  }

}

}
