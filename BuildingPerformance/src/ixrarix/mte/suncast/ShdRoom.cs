/*
 * Wraps a native room record of a shading file: a string room id and two SizeTVector values for
 * surfaces and windows. The string accessors rethrow failures recorded during the native call. The
 * vector accessors pass or return native pointers, and their getters return non-owning wrappers.
 * Ownership and disposal follow the owning-handle rule shared by the other wrappers.
 */
namespace ixrarix.mte.suncast {

using System;
using System.Runtime.InteropServices;

public class ShdRoom : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal ShdRoom(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(ShdRoom obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  internal static HandleRef swigRelease(ShdRoom obj) {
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

  ~ShdRoom() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    // lock(this) serializes concurrent Dispose calls on this instance, and a zero handle means the
    // object is already released.
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          mte_csharpPINVOKE.delete_mte_suncast_ShdRoom(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public string apache_room_id {
    set {
      // A failure recorded natively during the set is rethrown here, after the call returns.
      mte_csharpPINVOKE.mte_suncast_ShdRoom_apache_room_id_set(swigCPtr, value);
      if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      string ret = mte_csharpPINVOKE.mte_suncast_ShdRoom_apache_room_id_get(swigCPtr);
      if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public ixrarix.std.SizeTVector surfaces {
    set {
      mte_csharpPINVOKE.mte_suncast_ShdRoom_surfaces_set(swigCPtr, ixrarix.std.SizeTVector.getCPtr(value));
    } 
    get {
      IntPtr cPtr = mte_csharpPINVOKE.mte_suncast_ShdRoom_surfaces_get(swigCPtr);
      // Creates a non-owning wrapper on every read. A zero pointer gives null, so check before
      // use.
      return (cPtr == IntPtr.Zero) ? null : new ixrarix.std.SizeTVector(cPtr, false);
    } 
  }

  public ixrarix.std.SizeTVector windows {
    set {
      mte_csharpPINVOKE.mte_suncast_ShdRoom_windows_set(swigCPtr, ixrarix.std.SizeTVector.getCPtr(value));
    } 
    get {
      IntPtr cPtr = mte_csharpPINVOKE.mte_suncast_ShdRoom_windows_get(swigCPtr);
      return (cPtr == IntPtr.Zero) ? null : new ixrarix.std.SizeTVector(cPtr, false);
    } 
  }

  public ShdRoom() : this(mte_csharpPINVOKE.new_mte_suncast_ShdRoom(), true) {
  }

}

}
