/*
 * Gives managed code access to a native record describing one variable: its category, parameter
 * type, allowed units, flags, scope and valid operations. Every property reads or writes the
 * native field directly through mte_csharpPINVOKE. The wrapper owns the native record only when
 * made by the public constructor or when the flag is passed as true, and it deletes the record at
 * most once, in Dispose or the finalizer. The vector-valued getters return wrappers that do not
 * own the vectors.
 */
namespace ixrarix.mte.scenarios {

using System;
using System.Runtime.InteropServices;

public class VariableDetails : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal VariableDetails(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(VariableDetails obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Transfers ownership to the caller: it throws if the wrapper is not the owner, and clears the
  /// flag before Dispose, so the record survives and only this wrapper's handle is zeroed.
  /// </summary>
  internal static HandleRef swigRelease(VariableDetails obj) {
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

  ~VariableDetails() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  /// <summary>
  /// The lock and the zero-handle test make repeated disposal a no-op, and the flag is cleared
  /// before the delete so that it runs only once.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          mte_csharpPINVOKE.delete_mte_scenarios_VariableDetails(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// VariableCategory and ParameterType cross the boundary as int and are cast back unchecked, so
  /// unnamed values pass through as raw numbers.
  /// </summary>
  public VariableCategory api_cat {
    set {
      mte_csharpPINVOKE.mte_scenarios_VariableDetails_api_cat_set(swigCPtr, (int)value);
    } 
    get {
      return (VariableCategory)mte_csharpPINVOKE.mte_scenarios_VariableDetails_api_cat_get(swigCPtr);
    } 
  }

  public ParameterType parameter_type {
    set {
      mte_csharpPINVOKE.mte_scenarios_VariableDetails_parameter_type_set(swigCPtr, (int)value);
    } 
    get {
      return (ParameterType)mte_csharpPINVOKE.mte_scenarios_VariableDetails_parameter_type_get(swigCPtr);
    } 
  }

  /// <summary>
  /// Returns null for a zero pointer; otherwise it returns a wrapper that does not own the native
  /// vector, so disposing it leaves the vector intact. The setter sends null as a zero handle.
  /// </summary>
  public ixrarix.std.StringVector units {
    set {
      mte_csharpPINVOKE.mte_scenarios_VariableDetails_units_set(swigCPtr, ixrarix.std.StringVector.getCPtr(value));
    } 
    get {
      IntPtr cPtr = mte_csharpPINVOKE.mte_scenarios_VariableDetails_units_get(swigCPtr);
      return (cPtr == IntPtr.Zero) ? null : new ixrarix.std.StringVector(cPtr, false);
    } 
  }

  /// <summary>
  /// Bool flags pass by value, so no pending-exception check follows these calls.
  /// </summary>
  public bool has_getter {
    set {
      mte_csharpPINVOKE.mte_scenarios_VariableDetails_has_getter_set(swigCPtr, value);
    } 
    get {
      return mte_csharpPINVOKE.mte_scenarios_VariableDetails_has_getter_get(swigCPtr);
    } 
  }

  public bool can_update {
    set {
      mte_csharpPINVOKE.mte_scenarios_VariableDetails_can_update_set(swigCPtr, value);
    } 
    get {
      return mte_csharpPINVOKE.mte_scenarios_VariableDetails_can_update_get(swigCPtr);
    } 
  }

  public bool can_filter {
    set {
      mte_csharpPINVOKE.mte_scenarios_VariableDetails_can_filter_set(swigCPtr, value);
    } 
    get {
      return mte_csharpPINVOKE.mte_scenarios_VariableDetails_can_filter_get(swigCPtr);
    } 
  }

  /// <summary>
  /// Rethrows any exception the native call left pending, so a failed access never returns a
  /// string.
  /// </summary>
  public string scope {
    set {
      mte_csharpPINVOKE.mte_scenarios_VariableDetails_scope_set(swigCPtr, value);
      if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      string ret = mte_csharpPINVOKE.mte_scenarios_VariableDetails_scope_get(swigCPtr);
      if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// Follows the same non-owning getter and null-to-zero-handle setter rules as units.
  /// </summary>
  public ixrarix.std.StringVector valid_operations {
    set {
      mte_csharpPINVOKE.mte_scenarios_VariableDetails_valid_operations_set(swigCPtr, ixrarix.std.StringVector.getCPtr(value));
    } 
    get {
      IntPtr cPtr = mte_csharpPINVOKE.mte_scenarios_VariableDetails_valid_operations_get(swigCPtr);
      return (cPtr == IntPtr.Zero) ? null : new ixrarix.std.StringVector(cPtr, false);
    } 
  }

  /// <summary>
  /// Allocates a new native record and owns it, so this wrapper must be disposed or finalized to
  /// free it.
  /// </summary>
  public VariableDetails() : this(mte_csharpPINVOKE.new_mte_scenarios_VariableDetails(), true) {
  }

}

}
