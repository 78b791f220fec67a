/*
 * Wraps a native material record and exposes its text fields, conductivity and two optional
 * sub-records through properties that call mte_csharpPINVOKE directly. The public constructor owns
 * the native record and deletes it on Dispose or finalization, while swigRelease hands ownership
 * off to native code. The opaque and glazed getters return non-owning wrappers, so disposing those
 * wrappers never deletes native memory.
 */
using System;
using System.Runtime.InteropServices;

namespace ixrarix.mte.cdb {

public class Material : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal Material(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(Material obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Throws unless owned; otherwise it clears ownership, disposes without deleting, and returns the
  /// handle for native code to keep.
  /// </summary>
  internal static HandleRef swigRelease(Material obj) {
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

  ~Material() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    // The handle is zeroed after the first pass, so a second Dispose does nothing.
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          mte_csharpPINVOKE.delete_mte_cdb_Material(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// String accessors rethrow any exception the native side recorded during the call.
  /// </summary>
  public string id {
    set {
      mte_csharpPINVOKE.mte_cdb_Material_id_set(swigCPtr, value);
      if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      string ret = mte_csharpPINVOKE.mte_cdb_Material_id_get(swigCPtr);
      if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public string description {
    set {
      mte_csharpPINVOKE.mte_cdb_Material_description_set(swigCPtr, value);
      if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      string ret = mte_csharpPINVOKE.mte_cdb_Material_description_get(swigCPtr);
      if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public double conductivity {
    set {
      mte_csharpPINVOKE.mte_cdb_Material_conductivity_set(swigCPtr, value);
    } 
    get {
      double ret = mte_csharpPINVOKE.mte_cdb_Material_conductivity_get(swigCPtr);
      return ret;
    } 
  }

  /// <summary>
  /// The setter passes only the handle from getCPtr, so the caller keeps ownership of value; a null
  /// value passes a zero handle.
  /// </summary>
  public ixrarix.std.OptCdbMatOpaque opaque {
    set {
      mte_csharpPINVOKE.mte_cdb_Material_opaque_set(swigCPtr, ixrarix.std.OptCdbMatOpaque.getCPtr(value));
    } 
    get {
      // A zero pointer becomes null. Otherwise the wrapper is built with cMemoryOwn false, so its
      // Dispose only detaches and never deletes.
      IntPtr cPtr = mte_csharpPINVOKE.mte_cdb_Material_opaque_get(swigCPtr);
      ixrarix.std.OptCdbMatOpaque ret = (cPtr == IntPtr.Zero) ? null : new ixrarix.std.OptCdbMatOpaque(cPtr, false);
      return ret;
    } 
  }

  /// <summary>
  /// Same handle passing and non-owning return as opaque.
  /// </summary>
  public ixrarix.std.OptCdbMatGlazed glazed {
    set {
      mte_csharpPINVOKE.mte_cdb_Material_glazed_set(swigCPtr, ixrarix.std.OptCdbMatGlazed.getCPtr(value));
    } 
    get {
      IntPtr cPtr = mte_csharpPINVOKE.mte_cdb_Material_glazed_get(swigCPtr);
      ixrarix.std.OptCdbMatGlazed ret = (cPtr == IntPtr.Zero) ? null : new ixrarix.std.OptCdbMatGlazed(cPtr, false);
      return ret;
    } 
  }

  /// <summary>
  /// Creates and owns a new native material record.
  /// </summary>
  public Material() : this(mte_csharpPINVOKE.new_mte_cdb_Material(), true) {
  }

}

}
