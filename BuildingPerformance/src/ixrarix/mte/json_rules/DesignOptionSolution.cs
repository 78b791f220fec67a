/*
 * Wraps a native design option record made of name, description, apply_order, id and context
 * strings, plus a vector of ModifyAction entries. The string properties call into native code and
 * then check whether the native side left an exception pending; if so, they rethrow it here. This
 * class is the root of its hierarchy, so it declares the ownership flag, implements IDisposable
 * itself and has a finalizer that frees owned native memory if Dispose is never called.
 */
using System;
using System.Runtime.InteropServices;

namespace ixrarix.mte.json_rules {
  
public class DesignOptionSolution : IDisposable {
  /// <summary>
  /// HandleRef keeps this wrapper reachable for the duration of each P/Invoke call, so the
  /// finalizer cannot free the native object while a call is still using it.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True while this wrapper must delete the native object; Dispose and swigRelease set it to
  /// false.
  /// </summary>
  protected bool swigCMemOwn;

  internal DesignOptionSolution(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(DesignOptionSolution obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  internal static HandleRef swigRelease(DesignOptionSolution obj) {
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
  /// Runs only if Dispose was not called, because Dispose suppresses finalization.
  /// </summary>
  ~DesignOptionSolution() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  /// <summary>
  /// The disposing flag does not change the work here: both the finalizer path and the explicit
  /// path delete owned memory and zero the handle.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          mte_csharpPINVOKE.delete_mte_json_rules_DesignOptionSolution(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public string name {
    set {
      mte_csharpPINVOKE.mte_json_rules_DesignOptionSolution_name_set(swigCPtr, value);
      // A native failure during the set is recorded as pending rather than thrown across the
      // boundary. Checking right after the call raises it here as a managed exception.
      if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      string ret = mte_csharpPINVOKE.mte_json_rules_DesignOptionSolution_name_get(swigCPtr);
      if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public string description {
    set {
      mte_csharpPINVOKE.mte_json_rules_DesignOptionSolution_description_set(swigCPtr, value);
      if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      string ret = mte_csharpPINVOKE.mte_json_rules_DesignOptionSolution_description_get(swigCPtr);
      if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public string apply_order {
    set {
      mte_csharpPINVOKE.mte_json_rules_DesignOptionSolution_apply_order_set(swigCPtr, value);
      if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      string ret = mte_csharpPINVOKE.mte_json_rules_DesignOptionSolution_apply_order_get(swigCPtr);
      if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public string id {
    set {
      mte_csharpPINVOKE.mte_json_rules_DesignOptionSolution_id_set(swigCPtr, value);
      if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      string ret = mte_csharpPINVOKE.mte_json_rules_DesignOptionSolution_id_get(swigCPtr);
      if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public string context {
    set {
      mte_csharpPINVOKE.mte_json_rules_DesignOptionSolution_context_set(swigCPtr, value);
      if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      string ret = mte_csharpPINVOKE.mte_json_rules_DesignOptionSolution_context_get(swigCPtr);
      if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public ixrarix.std.ModifyActionVector actions {
    set {
      mte_csharpPINVOKE.mte_json_rules_DesignOptionSolution_actions_set(swigCPtr, ixrarix.std.ModifyActionVector.getCPtr(value));
    } 
    get {
      IntPtr cPtr = mte_csharpPINVOKE.mte_json_rules_DesignOptionSolution_actions_get(swigCPtr);
      // The returned ModifyActionVector is constructed with ownership false, so it is marked as
      // not owning the native vector; a zero pointer yields null.
      return (cPtr == IntPtr.Zero) ? null : new ixrarix.std.ModifyActionVector(cPtr, false);
    } 
  }

  public DesignOptionSolution() : this(mte_csharpPINVOKE.new_mte_json_rules_DesignOptionSolution(), true) {
  }

}

}
