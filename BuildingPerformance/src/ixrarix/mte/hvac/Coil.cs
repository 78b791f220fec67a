/*
 * Wraps a native coil as a Component subtype with two numeric settings, oversizing_factor and
 * capacity, each forwarded to native get and set calls. The pointer is upcast for the base during
 * construction. Dispose deletes the object through the coil type and then lets Component clear its
 * own handle.
 */
namespace ixrarix.mte.hvac {

using System;
using System.Runtime.InteropServices;

public class Coil : Component {
  private HandleRef swigCPtr;

  /// <summary>
  /// Component stores cMemoryOwn in the shared flag that Dispose below reads.
  /// </summary>
  internal Coil(IntPtr cPtr, bool cMemoryOwn) : base(mte_csharpPINVOKE.mte_hvac_Coil_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(Coil obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  internal static HandleRef swigRelease(Coil obj) {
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
  /// Deletes through the coil's own delete call when the object is owned. Clearing the flag first
  /// stops Component's Dispose from deleting again through the upcast pointer.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          mte_csharpPINVOKE.delete_mte_hvac_Coil(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public double oversizing_factor { set { mte_csharpPINVOKE.mte_hvac_Coil_oversizing_factor_set(swigCPtr, value); } get { return mte_csharpPINVOKE.mte_hvac_Coil_oversizing_factor_get(swigCPtr); } }
  public double capacity { set { mte_csharpPINVOKE.mte_hvac_Coil_capacity_set(swigCPtr, value); } get { return mte_csharpPINVOKE.mte_hvac_Coil_capacity_get(swigCPtr); } }

  /// <summary>
  /// Creates a new native coil that this wrapper owns.
  /// </summary>
  public Coil() : this(mte_csharpPINVOKE.new_mte_hvac_Coil(), true) {
  }

}

}
