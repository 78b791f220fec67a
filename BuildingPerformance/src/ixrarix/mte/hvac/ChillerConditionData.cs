/*
 * Wraps a native record with four numeric fields, q, tlet, cop and ve. It has no base class, so it
 * carries its own ownership flag and finalizer. A wrapper from the public constructor owns its
 * native object and later deletes it, while one built around an existing pointer owns it only when
 * cMemoryOwn is true. Each property reads or writes through native accessors on every access.
 */
namespace ixrarix.mte.hvac {
using System;
using System.Runtime.InteropServices;

public class ChillerConditionData : IDisposable {
  private HandleRef swigCPtr;
  /// <summary>
  /// True while this wrapper must delete the native object. It is protected so that derived
  /// wrappers can read and clear it.
  /// </summary>
  protected bool swigCMemOwn;

  internal ChillerConditionData(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(ChillerConditionData obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Clears the flag before calling Dispose, so the handle is zeroed without a delete and the
  /// returned pointer becomes the caller's to manage. It throws when the object is not owned.
  /// </summary>
  internal static HandleRef swigRelease(ChillerConditionData obj) {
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
  /// The finalizer passes false, but the release steps below do not depend on that argument, so an
  /// owning wrapper that was never disposed still deletes its native object when it is collected.
  /// </summary>
  ~ChillerConditionData() {
    Dispose(false);
  }

  /// <summary>
  /// SuppressFinalize runs after the release so the finalizer does not repeat the work.
  /// </summary>
  public void Dispose() {
    Dispose(true);
    global::System.GC.SuppressFinalize(this);
  }

  /// <summary>
  /// The lock and the zero-handle check ensure that calls from Dispose, the finalizer and
  /// swigRelease delete at most once.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          mte_csharpPINVOKE.delete_mte_hvac_ChillerConditionData(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public double q { set { mte_csharpPINVOKE.mte_hvac_ChillerConditionData_q_set(swigCPtr, value); } get { return mte_csharpPINVOKE.mte_hvac_ChillerConditionData_q_get(swigCPtr); } }
  public double tlet { set { mte_csharpPINVOKE.mte_hvac_ChillerConditionData_tlet_set(swigCPtr, value); } get { return mte_csharpPINVOKE.mte_hvac_ChillerConditionData_tlet_get(swigCPtr); } }
  public double cop { set { mte_csharpPINVOKE.mte_hvac_ChillerConditionData_cop_set(swigCPtr, value); } get { return mte_csharpPINVOKE.mte_hvac_ChillerConditionData_cop_get(swigCPtr); } }
  public double ve { set { mte_csharpPINVOKE.mte_hvac_ChillerConditionData_ve_set(swigCPtr, value); } get { return mte_csharpPINVOKE.mte_hvac_ChillerConditionData_ve_get(swigCPtr); } }

  public ChillerConditionData() : this(mte_csharpPINVOKE.new_mte_hvac_ChillerConditionData(), true) {
  }

}

}
