/*
 * Wraps a native record entry holding a name and a guid string. Both are read and written through
 * mte_csharpPINVOKE, with pending native errors rethrown as C# exceptions. The wrapper either owns
 * the native object, created by the public constructor, or borrows one from an internal pointer.
 */
using System;
using System.Runtime.InteropServices;

namespace ixrarix.mte.project;

public class MasterRecordEntry : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal MasterRecordEntry(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null wrapper maps to a zero handle rather than throwing.
  /// </summary>
  internal static HandleRef getCPtr(MasterRecordEntry obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  internal static HandleRef swigRelease(MasterRecordEntry obj) {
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

  ~MasterRecordEntry() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    // Locking makes the handle check, the delete and the zeroing one step. Concurrent Dispose and
    // finalizer runs therefore delete at most once, and later calls find a zero handle and return.
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          mte_csharpPINVOKE.delete_mte_project_MasterRecordEntry(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public string name {
    set {
      mte_csharpPINVOKE.mte_project_MasterRecordEntry_name_set(swigCPtr, value);
      if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      string ret = mte_csharpPINVOKE.mte_project_MasterRecordEntry_name_get(swigCPtr);
      if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public string guid {
    set {
      // The guid is stored as a plain string; no format check happens on this side.
      mte_csharpPINVOKE.mte_project_MasterRecordEntry_guid_set(swigCPtr, value);
      if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      string ret = mte_csharpPINVOKE.mte_project_MasterRecordEntry_guid_get(swigCPtr);
      if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public MasterRecordEntry() : this(mte_csharpPINVOKE.new_mte_project_MasterRecordEntry(), true) {
  }

}
