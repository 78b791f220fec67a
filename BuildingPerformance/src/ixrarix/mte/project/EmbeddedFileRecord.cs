/*
 * Pairs a file name string with a native byte vector for an embedded file, both kept in a native
 * object reached through the held handle. Ownership and disposal follow the cMemoryOwn flag. The
 * string accessors also turn native-side errors into C# exceptions.
 */
using System;
using System.Runtime.InteropServices;

namespace ixrarix.mte.project;

public class EmbeddedFileRecord : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal EmbeddedFileRecord(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(EmbeddedFileRecord obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  internal static HandleRef swigRelease(EmbeddedFileRecord obj) {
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

  ~EmbeddedFileRecord() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          mte_csharpPINVOKE.delete_mte_project_EmbeddedFileRecord(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public string filename {
    set {
      // After the native call, any error it recorded as pending is retrieved and thrown here, so a
      // failed set surfaces as an exception.
      mte_csharpPINVOKE.mte_project_EmbeddedFileRecord_filename_set(swigCPtr, value);
      if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      // The getter makes the same check before returning, so ret is returned only when no error is
      // pending.
      string ret = mte_csharpPINVOKE.mte_project_EmbeddedFileRecord_filename_get(swigCPtr);
      if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public ixrarix.std.ByteVector data {
    set {
      mte_csharpPINVOKE.mte_project_EmbeddedFileRecord_data_set(swigCPtr, ixrarix.std.ByteVector.getCPtr(value));
    } 
    get {
      // The returned ByteVector borrows the native member, so disposing it leaves the bytes in
      // place; a zero pointer yields null.
      IntPtr cPtr = mte_csharpPINVOKE.mte_project_EmbeddedFileRecord_data_get(swigCPtr);
      return (cPtr == IntPtr.Zero) ? null : new ixrarix.std.ByteVector(cPtr, false);
    } 
  }

  public EmbeddedFileRecord() : this(mte_csharpPINVOKE.new_mte_project_EmbeddedFileRecord(), true) {
  }

}
