/*
 * Wraps a native set of macroflo pressure coefficients made up of an id, a description, a ratio
 * string and an array of pressures. Every value is read and written straight through to the native
 * object. Ownership and disposal follow a flag-guarded pattern, and the no-argument constructor
 * creates a native object that this wrapper owns.
 */
namespace ixrarix.mte.macroflo {
using System;
using System.Runtime.InteropServices;

public class PressureCoefficients : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal PressureCoefficients(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(PressureCoefficients obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Requires ownership, clears the flag before Dispose so only the handle is zeroed, then returns
  /// the original handle for the caller to own.
  /// </summary>
  internal static HandleRef swigRelease(PressureCoefficients obj) {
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

  ~PressureCoefficients() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  /// <summary>
  /// Deletes the native object only when it is owned, then zeroes the handle so that repeat calls
  /// and the finalizer do nothing.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          mte_csharpPINVOKE.delete_mte_macroflo_PressureCoefficients(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public Key id {
    set {
      // The Key passes through long and then int, so the native side stores a 32-bit value, and
      // the getter widens it back the same way.
      mte_csharpPINVOKE.mte_macroflo_PressureCoefficients_id_set(swigCPtr, (int)(long)value);
    } 
    get {
      Key ret = (Key)(long)mte_csharpPINVOKE.mte_macroflo_PressureCoefficients_id_get(swigCPtr);
      return ret;
    } 
  }

  public string description {
    set {
      mte_csharpPINVOKE.mte_macroflo_PressureCoefficients_description_set(swigCPtr, value);
      if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      string ret = mte_csharpPINVOKE.mte_macroflo_PressureCoefficients_description_get(swigCPtr);
      if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public string ratio {
    set {
      // Like the other string accessors, this rethrows any exception recorded during the native
      // call.
      mte_csharpPINVOKE.mte_macroflo_PressureCoefficients_ratio_set(swigCPtr, value);
      if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      string ret = mte_csharpPINVOKE.mte_macroflo_PressureCoefficients_ratio_get(swigCPtr);
      if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public ixrarix.std.MacrofloPressureArray pressures {
    set {
      // Passes the array's handle, or a zero handle when value is null.
      mte_csharpPINVOKE.mte_macroflo_PressureCoefficients_pressures_set(swigCPtr, ixrarix.std.MacrofloPressureArray.getCPtr(value));
    } 
    get {
      IntPtr cPtr = mte_csharpPINVOKE.mte_macroflo_PressureCoefficients_pressures_get(swigCPtr);
      // The returned wrapper does not own the array, so disposing it frees nothing, and a null
      // native pointer comes back as null rather than as an empty wrapper.
      ixrarix.std.MacrofloPressureArray ret = (cPtr == IntPtr.Zero) ? null : new ixrarix.std.MacrofloPressureArray(cPtr, false);
      return ret;
    } 
  }

  public PressureCoefficients() : this(mte_csharpPINVOKE.new_mte_macroflo_PressureCoefficients(), true) {
  }
}

}
