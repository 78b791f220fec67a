/*
 * Wraps a native filter condition: string variable, operation, value and units, a negate flag, and
 * a join held as an OptFilterConnection wrapper. ModifyAction keeps a vector of these in its
 * filters property. Each property forwards to a P/Invoke accessor on the stored handle; the string
 * accessors also rethrow any exception the native side left pending, while negate and join do not.
 * The wrapper deletes the native object on Dispose or finalization only while it owns it.
 */
using System;
using System.Runtime.InteropServices;

namespace ixrarix.mte.json_rules {
  
public class FilterCondition : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal FilterCondition(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(FilterCondition obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Hands ownership to the caller. It throws if this wrapper does not own the memory; otherwise it
  /// clears the flag so the following Dispose zeroes the handle without deleting, and returns the
  /// pointer it held.
  /// </summary>
  internal static HandleRef swigRelease(FilterCondition obj) {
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

  ~FilterCondition() {
    Dispose(false);
  }

  /// <summary>
  /// SuppressFinalize after the explicit dispose stops the finalizer from running Dispose(false)
  /// later.
  /// </summary>
  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    lock(this) {
      // A zero handle marks a wrapper that is already disposed or released, so repeat Dispose
      // calls do nothing.
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          mte_csharpPINVOKE.delete_mte_json_rules_FilterCondition(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public string variable {
    set {
      mte_csharpPINVOKE.mte_json_rules_FilterCondition_variable_set(swigCPtr, value);
      if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      string ret = mte_csharpPINVOKE.mte_json_rules_FilterCondition_variable_get(swigCPtr);
      if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public string operation {
    set {
      mte_csharpPINVOKE.mte_json_rules_FilterCondition_operation_set(swigCPtr, value);
      if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      string ret = mte_csharpPINVOKE.mte_json_rules_FilterCondition_operation_get(swigCPtr);
      if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public string value {
    set {
      // Inside this setter, value is the assigned string, not the property, so the call passes the
      // new content to the native setter.
      mte_csharpPINVOKE.mte_json_rules_FilterCondition_value_set(swigCPtr, value);
      if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      string ret = mte_csharpPINVOKE.mte_json_rules_FilterCondition_value_get(swigCPtr);
      if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public string units {
    set {
      mte_csharpPINVOKE.mte_json_rules_FilterCondition_units_set(swigCPtr, value);
      if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      string ret = mte_csharpPINVOKE.mte_json_rules_FilterCondition_units_get(swigCPtr);
      if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public bool negate {
    set {
      // No pending-exception check follows this call, unlike the string properties.
      mte_csharpPINVOKE.mte_json_rules_FilterCondition_negate_set(swigCPtr, value);
    } 
    get {
      bool ret = mte_csharpPINVOKE.mte_json_rules_FilterCondition_negate_get(swigCPtr);
      return ret;
    } 
  }

  public ixrarix.std.OptFilterConnection join {
    set {
      mte_csharpPINVOKE.mte_json_rules_FilterCondition_join_set(swigCPtr, ixrarix.std.OptFilterConnection.getCPtr(value));
    } 
    get {
      IntPtr cPtr = mte_csharpPINVOKE.mte_json_rules_FilterCondition_join_get(swigCPtr);
      // The join wrapper is created with ownership false, so it is marked as not owning the native
      // data; a zero pointer yields null.
      return (cPtr == IntPtr.Zero) ? null : new ixrarix.std.OptFilterConnection(cPtr, false);
    } 
  }

  public FilterCondition() : this(mte_csharpPINVOKE.new_mte_json_rules_FilterCondition(), true) {
  }

}

}
