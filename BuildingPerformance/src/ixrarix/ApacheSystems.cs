/*
 * Wraps a native record of three system identifiers held as strings. Each property marshals a
 * string across P/Invoke and then checks for an exception left pending by the native call,
 * rethrowing it in managed code. Lifetime follows the same rule as the other wrappers: the public
 * constructor owns the native object, and Dispose deletes it only while it is still owned.
 */
namespace ixrarix {
namespace mte {
namespace project {

using System;
using System.Runtime.InteropServices;

public class ApacheSystems : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal ApacheSystems(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(ApacheSystems obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Throws if this wrapper never owned the memory, since handing off a pointer it cannot delete
  /// would give two parties the same claim. A null wrapper yields a zero handle instead of
  /// throwing.
  /// </summary>
  internal static HandleRef swigRelease(ApacheSystems obj) {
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

  ~ApacheSystems() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  /// <summary>
  /// Trace for an owned object: the flag is cleared, the native delete runs, and the handle becomes
  /// zero. For a borrowed object, only the handle is zeroed.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          mte_csharpPINVOKE.delete_mte_project_ApacheSystems(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public string system_id {
    set {
      mte_csharpPINVOKE.mte_project_ApacheSystems_system_id_set(swigCPtr, value);
      // A failure inside the native setter is only recorded during the call, so it has to be
      // checked here, after the call returns, to surface as a managed exception.
      if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      string ret = mte_csharpPINVOKE.mte_project_ApacheSystems_system_id_get(swigCPtr);
      // The string is fetched before the pending check, so when an exception is pending the
      // fetched value is discarded and never returned.
      if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public string aux_system_id {
    set {
      mte_csharpPINVOKE.mte_project_ApacheSystems_aux_system_id_set(swigCPtr, value);
      if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      string ret = mte_csharpPINVOKE.mte_project_ApacheSystems_aux_system_id_get(swigCPtr);
      if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public string dhw_system_id {
    set {
      mte_csharpPINVOKE.mte_project_ApacheSystems_dhw_system_id_set(swigCPtr, value);
      if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      string ret = mte_csharpPINVOKE.mte_project_ApacheSystems_dhw_system_id_get(swigCPtr);
      if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public ApacheSystems() : this(mte_csharpPINVOKE.new_mte_project_ApacheSystems(), true) {
  }

}

}
}
}
