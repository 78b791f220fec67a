/*
 * Wraps a native chiller set that can hold an EWCChiller, along with an autosizing factor and a
 * sequence_rank array. It manages ownership and disposal on its own, with its own flag and
 * finalizer, in the same pattern as ChillerConditionData. The EWCChiller methods differ from the
 * properties: the setter checks for an exception raised on the native side, and the getter builds
 * an owning wrapper instead of a non-owning one.
 */
namespace ixrarix.mte.hvac {
using System;
using System.Runtime.InteropServices;

public class ChillerSet : IDisposable {
  private HandleRef swigCPtr;
  /// <summary>
  /// Read by Dispose to decide whether the native set is deleted; protected so derived wrappers can
  /// clear it.
  /// </summary>
  protected bool swigCMemOwn;

  internal ChillerSet(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(ChillerSet obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  internal static HandleRef swigRelease(ChillerSet obj) {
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

  ~ChillerSet() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    global::System.GC.SuppressFinalize(this);
  }

  /// <summary>
  /// The flag is cleared before the delete and the handle is zeroed afterwards, so the finalizer,
  /// Dispose() and swigRelease never delete the set twice.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          mte_csharpPINVOKE.delete_mte_hvac_ChillerSet(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// After the native call, any exception it recorded is rethrown here as a managed exception, so a
  /// native failure surfaces at this call.
  /// </summary>
  public void set_ewc_chiller(EWCChiller c) {
    mte_csharpPINVOKE.mte_hvac_ChillerSet_set_ewc_chiller(swigCPtr, EWCChiller.getCPtr(c));
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Asks the native object each time, since the managed wrapper keeps no record of which chiller
  /// was set.
  /// </summary>
  public bool is_ewc_chiller() {
    return mte_csharpPINVOKE.mte_hvac_ChillerSet_is_ewc_chiller(swigCPtr);
  }

  /// <summary>
  /// The returned wrapper is built with ownership true, unlike the property getters, which pass
  /// false. The returned pointer is not checked for zero before the wrapper is built.
  /// </summary>
  public EWCChiller get_ewc_chiller() {
    return new EWCChiller(mte_csharpPINVOKE.mte_hvac_ChillerSet_get_ewc_chiller(swigCPtr), true);
  }

  public double autosizing_factor { set { mte_csharpPINVOKE.mte_hvac_ChillerSet_autosizing_factor_set(swigCPtr, value); } get { return mte_csharpPINVOKE.mte_hvac_ChillerSet_autosizing_factor_get(swigCPtr); } }
  /// <summary>
  /// A zero native pointer reads as null; otherwise a new LongLongArray wrapper is returned with
  /// ownership false.
  /// </summary>
  public ixrarix.std.LongLongArray sequence_rank { set { mte_csharpPINVOKE.mte_hvac_ChillerSet_sequence_rank_set(swigCPtr, ixrarix.std.LongLongArray.getCPtr(value)); } get { IntPtr cPtr = mte_csharpPINVOKE.mte_hvac_ChillerSet_sequence_rank_get(swigCPtr); return (cPtr == IntPtr.Zero) ? null : new ixrarix.std.LongLongArray(cPtr, false); } }

  public ChillerSet() : this(mte_csharpPINVOKE.new_mte_hvac_ChillerSet(), true) {
  }

}

}
