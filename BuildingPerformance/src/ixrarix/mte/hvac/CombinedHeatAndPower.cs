/*
 * Wraps a native combined heat and power component that declares no settings of its own, so its
 * properties all come from Component. Its own code covers only lifetime handling: it deletes the
 * native object through its own type when owned and then lets Component clear the base handle.
 */
namespace ixrarix.mte.hvac {

using System;
using System.Runtime.InteropServices;

public class CombinedHeatAndPower : Component {
  private HandleRef swigCPtr;

  /// <summary>
  /// Keeps the original pointer while Component receives the upcast one.
  /// </summary>
  internal CombinedHeatAndPower(IntPtr cPtr, bool cMemoryOwn) : base(mte_csharpPINVOKE.mte_hvac_CombinedHeatAndPower_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(CombinedHeatAndPower obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  internal static HandleRef swigRelease(CombinedHeatAndPower obj) {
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

  /// <summary>
  /// The flag is cleared before the delete, so base.Dispose finds the flag false and only zeroes
  /// its handle.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          mte_csharpPINVOKE.delete_mte_hvac_CombinedHeatAndPower(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  /// <summary>
  /// Allocates a new native object that this wrapper owns.
  /// </summary>
  public CombinedHeatAndPower() : this(mte_csharpPINVOKE.new_mte_hvac_CombinedHeatAndPower(), true) {
  }

}

}
