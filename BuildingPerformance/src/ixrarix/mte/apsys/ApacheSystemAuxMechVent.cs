/*
 * Wraps a native ApacheSystemAuxMechVent object with a single double, flow_rate, which is read and
 * written through mte_csharpPINVOKE on every access. Ownership follows the other wrappers in this
 * namespace: an owning wrapper deletes the native object once, either on Dispose or in the
 * finalizer.
 */
namespace ixrarix.mte.apsys {

using System;
using System.Runtime.InteropServices;

public class ApacheSystemAuxMechVent : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal ApacheSystemAuxMechVent(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(ApacheSystemAuxMechVent obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Returns the handle and gives up ownership. It throws if this wrapper doesn't own the object,
  /// and it maps null to a zero handle.
  /// </summary>
  internal static HandleRef swigRelease(ApacheSystemAuxMechVent obj) {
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

  ~ApacheSystemAuxMechVent() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    lock(this) {
      // Afterwards the handle is zero whether or not the object was owned, so a second Dispose
      // returns at once.
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          mte_csharpPINVOKE.delete_mte_apsys_ApacheSystemAuxMechVent(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public double flow_rate {
    set {
      mte_csharpPINVOKE.mte_apsys_ApacheSystemAuxMechVent_flow_rate_set(swigCPtr, value);
    } 
    get {
      return mte_csharpPINVOKE.mte_apsys_ApacheSystemAuxMechVent_flow_rate_get(swigCPtr);
    } 
  }

  /// <summary>
  /// Creates a new native object that this wrapper owns.
  /// </summary>
  public ApacheSystemAuxMechVent() : this(mte_csharpPINVOKE.new_mte_apsys_ApacheSystemAuxMechVent(), true) {
  }
}
}
