/*
 * Wraps a native optional that may hold a ConstructionData, forwarding construction, the presence
 * test and value access to mte_csharpPINVOKE through swigCPtr. value() and value_or() return
 * ConstructionData wrappers created as owners, deleting their native objects on Dispose or
 * finalization. The argument-taking constructors and value_or check for a pending native exception
 * and throw it here.
 */
using System;
using System.Runtime.InteropServices;

namespace ixrarix.std {

[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Portability", "CA1901:PInvokeDeclarationsShouldBePortable", Justification = "From SWIG")]
public class OptConstructionSet : IDisposable {
  /// <summary>
  /// Native optional address; Dispose and swigRelease replace it with a zero handle.
  /// </summary>
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal OptConstructionSet(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(OptConstructionSet obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Gives the caller the pointer and its ownership; clearing the flag first keeps Dispose from
  /// deleting it. Throws if this wrapper does not own the memory.
  /// </summary>
  internal static HandleRef swigRelease(OptConstructionSet obj) {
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

  ~OptConstructionSet() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    global::System.GC.SuppressFinalize(this);
  }

  /// <summary>
  /// Under a lock, deletes an owned non-zero handle once, then zeroes the handle so repeat calls do
  /// nothing.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          mte_csharpPINVOKE.delete_std_OptConstructionSet(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public OptConstructionSet() : this(mte_csharpPINVOKE.new_std_OptConstructionSet__SWIG_0(), true) {
  }

  /// <summary>
  /// value is passed by native pointer; null arrives as a zero handle.
  /// </summary>
  public OptConstructionSet(ConstructionData value) : this(mte_csharpPINVOKE.new_std_OptConstructionSet__SWIG_1(ConstructionData.getCPtr(value)), true) {
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Copies other natively; a null other passes a zero handle.
  /// </summary>
  public OptConstructionSet(OptConstructionSet other) : this(mte_csharpPINVOKE.new_std_OptConstructionSet__SWIG_2(OptConstructionSet.getCPtr(other)), true) {
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public bool has_value() {
    return mte_csharpPINVOKE.std_OptConstructionSet_has_value(swigCPtr);
  }

  /// <summary>
  /// Owning result; no pending-exception check after this call.
  /// </summary>
  public ConstructionData value() {
    return new ConstructionData(mte_csharpPINVOKE.std_OptConstructionSet_value(swigCPtr), true);
  }

  /// <summary>
  /// Uses default_value, passed by pointer, as the fallback; the owning result is returned after
  /// the pending-exception check.
  /// </summary>
  public ConstructionData value_or(ConstructionData default_value) {
    ConstructionData ret = new ConstructionData(mte_csharpPINVOKE.std_OptConstructionSet_value_or(swigCPtr, ConstructionData.getCPtr(default_value)), true);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
