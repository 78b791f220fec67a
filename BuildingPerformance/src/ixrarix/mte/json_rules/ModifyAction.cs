/*
 * Wraps a native modify action made of several parts: strings for variable, operation, value and
 * units; three OptString wrappers for id, value_context and scope; a FilterConditionVector of
 * filters; a StringVector of tags; and an int apply_order. DesignOptionSolution holds a vector of
 * these in its actions property. Each property is one P/Invoke accessor on the stored handle, and
 * only the four plain string properties check for a pending native exception. The wrapper frees
 * the native object on Dispose or in its finalizer while it owns it.
 */
using System;
using System.Runtime.InteropServices;

namespace ixrarix.mte.json_rules {
  
public class ModifyAction : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  /// <summary>
  /// Adopts an existing native pointer. cMemoryOwn decides whether this wrapper deletes it later;
  /// the public constructor below passes true for a newly created object.
  /// </summary>
  internal ModifyAction(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Returns a zero handle for null, so a null action reaches native calls as a zero pointer.
  /// </summary>
  internal static HandleRef getCPtr(ModifyAction obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Throws ApplicationException on a wrapper that does not own its memory. Otherwise the returned
  /// pointer becomes the caller's, and this wrapper is left disposed with a zero handle.
  /// </summary>
  internal static HandleRef swigRelease(ModifyAction obj) {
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

  ~ModifyAction() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    // The flag and the handle are checked and changed under one lock, so two threads disposing
    // together delete the native object at most once.
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          mte_csharpPINVOKE.delete_mte_json_rules_ModifyAction(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public string variable {
    set {
      mte_csharpPINVOKE.mte_json_rules_ModifyAction_variable_set(swigCPtr, value);
      if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      string ret = mte_csharpPINVOKE.mte_json_rules_ModifyAction_variable_get(swigCPtr);
      if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public string operation {
    set {
      mte_csharpPINVOKE.mte_json_rules_ModifyAction_operation_set(swigCPtr, value);
      if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      string ret = mte_csharpPINVOKE.mte_json_rules_ModifyAction_operation_get(swigCPtr);
      if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public string value {
    set {
      // Here value is the setter's incoming string, not this property.
      mte_csharpPINVOKE.mte_json_rules_ModifyAction_value_set(swigCPtr, value);
      if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      string ret = mte_csharpPINVOKE.mte_json_rules_ModifyAction_value_get(swigCPtr);
      if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public string units {
    set {
      mte_csharpPINVOKE.mte_json_rules_ModifyAction_units_set(swigCPtr, value);
      if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      string ret = mte_csharpPINVOKE.mte_json_rules_ModifyAction_units_get(swigCPtr);
      if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public ixrarix.std.OptString id {
    set {
      // A null OptString passes a zero handle to the native setter.
      mte_csharpPINVOKE.mte_json_rules_ModifyAction_id_set(swigCPtr, ixrarix.std.OptString.getCPtr(value));
    } 
    get {
      IntPtr cPtr = mte_csharpPINVOKE.mte_json_rules_ModifyAction_id_get(swigCPtr);
      // Each read builds a fresh wrapper with ownership false, so repeated reads give distinct
      // managed objects, none marked as owning the native data; a zero pointer yields null.
      return (cPtr == IntPtr.Zero) ? null : new ixrarix.std.OptString(cPtr, false);
    } 
  }

  public ixrarix.std.OptString value_context {
    set {
      mte_csharpPINVOKE.mte_json_rules_ModifyAction_value_context_set(swigCPtr, ixrarix.std.OptString.getCPtr(value));
    } 
    get {
      IntPtr cPtr = mte_csharpPINVOKE.mte_json_rules_ModifyAction_value_context_get(swigCPtr);
      return (cPtr == IntPtr.Zero) ? null : new ixrarix.std.OptString(cPtr, false);
    } 
  }

  public ixrarix.std.OptString scope {
    set {
      mte_csharpPINVOKE.mte_json_rules_ModifyAction_scope_set(swigCPtr, ixrarix.std.OptString.getCPtr(value));
    } 
    get {
      IntPtr cPtr = mte_csharpPINVOKE.mte_json_rules_ModifyAction_scope_get(swigCPtr);
      return (cPtr == IntPtr.Zero) ? null : new ixrarix.std.OptString(cPtr, false);
    } 
  }

  public ixrarix.std.FilterConditionVector filters {
    set {
      mte_csharpPINVOKE.mte_json_rules_ModifyAction_filters_set(swigCPtr, ixrarix.std.FilterConditionVector.getCPtr(value));
    } 
    get {
      IntPtr cPtr = mte_csharpPINVOKE.mte_json_rules_ModifyAction_filters_get(swigCPtr);
      // The filters vector comes back as a non-owning wrapper, built anew on every get.
      return (cPtr == IntPtr.Zero) ? null : new ixrarix.std.FilterConditionVector(cPtr, false);
    } 
  }

  public ixrarix.std.StringVector tags {
    set {
      mte_csharpPINVOKE.mte_json_rules_ModifyAction_tags_set(swigCPtr, ixrarix.std.StringVector.getCPtr(value));
    } 
    get {
      IntPtr cPtr = mte_csharpPINVOKE.mte_json_rules_ModifyAction_tags_get(swigCPtr);
      return (cPtr == IntPtr.Zero) ? null : new ixrarix.std.StringVector(cPtr, false);
    } 
  }

  public int apply_order {
    set {
      // As a plain int, apply_order is passed without any pending-exception check.
      mte_csharpPINVOKE.mte_json_rules_ModifyAction_apply_order_set(swigCPtr, value);
    } 
    get {
      int ret = mte_csharpPINVOKE.mte_json_rules_ModifyAction_apply_order_get(swigCPtr);
      return ret;
    } 
  }

  public ModifyAction() : this(mte_csharpPINVOKE.new_mte_json_rules_ModifyAction(), true) {
  }

}

}
