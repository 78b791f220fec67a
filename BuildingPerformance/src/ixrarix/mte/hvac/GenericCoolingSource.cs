/*
 * Wraps a native generic cooling source derived from Component and adds two double properties
 * forwarded by P/Invoke. The constructor passes an upcast pointer to the base and keeps the
 * derived one. Dispose deletes through the derived entry point, then calls base.Dispose after the
 * shared ownership flag has been cleared.
 */
namespace ixrarix.mte.hvac {
using System;
using System.Runtime.InteropServices;

public class GenericCoolingSource : Component {
  private HandleRef swigCPtr;

  internal GenericCoolingSource(IntPtr cPtr, bool cMemoryOwn) : base(mte_csharpPINVOKE.mte_hvac_GenericCoolingSource_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(GenericCoolingSource obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Reads the inherited swigCMemOwn, the same flag passed to the base constructor.
  /// </summary>
  internal static HandleRef swigRelease(GenericCoolingSource obj) {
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
  /// Clearing swigCMemOwn before calling base.Dispose means the base sees the object as not owned.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          mte_csharpPINVOKE.delete_mte_hvac_GenericCoolingSource(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  /// <summary>
  /// Forwarded as is. No range is enforced on the managed side for this or oversizing_factor.
  /// </summary>
  public double distribution_loss { 
    set {
      mte_csharpPINVOKE.mte_hvac_GenericCoolingSource_distribution_loss_set(swigCPtr, value);
    } 
    get {
      double ret = mte_csharpPINVOKE.mte_hvac_GenericCoolingSource_distribution_loss_get(swigCPtr);
      return ret;
    } 
  }

  public double oversizing_factor { 
    set {
      mte_csharpPINVOKE.mte_hvac_GenericCoolingSource_oversizing_factor_set(swigCPtr, value);
    } 
    get {
      double ret = mte_csharpPINVOKE.mte_hvac_GenericCoolingSource_oversizing_factor_get(swigCPtr);
      return ret;
    } 
  }

  /// <summary>
  /// Creates a native cooling source and owns it.
  /// </summary>
  public GenericCoolingSource() : this(mte_csharpPINVOKE.new_mte_hvac_GenericCoolingSource(), true) {
  }

}
}
