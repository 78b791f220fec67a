/*
 * Wraps a native rule record so managed code can get and set its fields through mte_csharpPINVOKE.
 * Strings are copied in and out on each access, and any exception the native side left pending is
 * rethrown. The func_args and filters getters return non-owning wrappers around native vectors.
 * Ownership follows one flag: the public constructor allocates and owns a record, swigRelease
 * passes that ownership to a caller, and Dispose or the finalizer deletes the record only while
 * the wrapper still owns it.
 */
namespace ixrarix.mte.scenarios {

using System;
using System.Runtime.InteropServices;

public class Rule : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal Rule(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(Rule obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Throws when this wrapper does not own the record; otherwise it clears the flag first, so the
  /// Dispose that follows only zeroes the handle, and it returns the original handle to the new
  /// owner.
  /// </summary>
  internal static HandleRef swigRelease(Rule obj) {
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

  ~Rule() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  /// <summary>
  /// The first call under the lock deletes the owned record and zeroes the handle; later calls see
  /// the zero handle and return at once.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          mte_csharpPINVOKE.delete_mte_scenarios_Rule(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public string variable {
    set {
      mte_csharpPINVOKE.mte_scenarios_Rule_variable_set(swigCPtr, value);
      if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      string ret = mte_csharpPINVOKE.mte_scenarios_Rule_variable_get(swigCPtr);
      if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// The enum value crosses the boundary as int and is cast back without a range check.
  /// </summary>
  public Action action {
    set {
      mte_csharpPINVOKE.mte_scenarios_Rule_action_set(swigCPtr, (int)value);
    } 
    get {
      return (Action)mte_csharpPINVOKE.mte_scenarios_Rule_action_get(swigCPtr);
    } 
  }

  /// <summary>
  /// The setter's value keyword is the incoming string, not this property; a native failure is
  /// rethrown after the call.
  /// </summary>
  public string value {
    set {
      mte_csharpPINVOKE.mte_scenarios_Rule_value_set(swigCPtr, value);
      if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      string ret = mte_csharpPINVOKE.mte_scenarios_Rule_value_get(swigCPtr);
      if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public string function {
    set {
      mte_csharpPINVOKE.mte_scenarios_Rule_function_set(swigCPtr, value);
      if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      string ret = mte_csharpPINVOKE.mte_scenarios_Rule_function_get(swigCPtr);
      if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// The getter wraps the native vector without taking ownership, so disposing the result frees
  /// nothing; the setter passes the vector's handle, with null sent as a zero handle.
  /// </summary>
  public ixrarix.std.StringVector func_args {
    set {
      mte_csharpPINVOKE.mte_scenarios_Rule_func_args_set(swigCPtr, ixrarix.std.StringVector.getCPtr(value));
    } 
    get {
      IntPtr cPtr = mte_csharpPINVOKE.mte_scenarios_Rule_func_args_get(swigCPtr);
      return (cPtr == IntPtr.Zero) ? null : new ixrarix.std.StringVector(cPtr, false);
    } 
  }

  public string value_units {
    set {
      mte_csharpPINVOKE.mte_scenarios_Rule_value_units_set(swigCPtr, value);
      if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      string ret = mte_csharpPINVOKE.mte_scenarios_Rule_value_units_get(swigCPtr);
      if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// Uses the same non-owning pattern as func_args, for the vector of Filter records held by this
  /// rule.
  /// </summary>
  public ixrarix.std.ScenarioFilterVector filters {
    set {
      mte_csharpPINVOKE.mte_scenarios_Rule_filters_set(swigCPtr, ixrarix.std.ScenarioFilterVector.getCPtr(value));
    } 
    get {
      IntPtr cPtr = mte_csharpPINVOKE.mte_scenarios_Rule_filters_get(swigCPtr);
      return (cPtr == IntPtr.Zero) ? null : new ixrarix.std.ScenarioFilterVector(cPtr, false);
    } 
  }

  /// <summary>
  /// Allocates a new native rule and owns it.
  /// </summary>
  public Rule() : this(mte_csharpPINVOKE.new_mte_scenarios_Rule(), true) {
  }

}

}
