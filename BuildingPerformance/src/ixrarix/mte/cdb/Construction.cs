/*
 * Exposes a native construction record to .NET. Every property forwards swigCPtr to a matching
 * mte_csharpPINVOKE call, so the managed object holds only the pointer and an ownership flag. The
 * public constructor allocates and owns a record, and the internal one wraps an existing pointer
 * with the ownership the caller picks. Dispose, the finalizer and swigRelease all read
 * swigCMemOwn, so the delete call runs only for an owned pointer and at most once. Nested records
 * and vectors come back as fresh wrappers that never own their pointer.
 */
namespace ixrarix.mte.cdb {

using System;
using System.Runtime.InteropServices;

public class Construction : IDisposable {
  /// <summary>
  /// This becomes a zero handle after Dispose or swigRelease, and later property calls still pass
  /// it on unchanged.
  /// </summary>
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  /// <summary>
  /// HandleRef ties the pointer to this object, so the wrapper stays reachable for the length of
  /// each platform invoke call that receives it.
  /// </summary>
  internal Construction(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(Construction obj) {
    // A null wrapper maps to a zero handle, so setters such as common can be given null without a
    // NullReferenceException.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  internal static HandleRef swigRelease(Construction obj) {
    if (obj != null) {
      if (!obj.swigCMemOwn)
        throw new ApplicationException("Cannot release ownership as memory is not owned");
      // The handle is saved before Dispose zeroes the field. Ownership is cleared first, so
      // Dispose skips the delete call and the returned pointer stays live for its new owner.
      HandleRef ptr = obj.swigCPtr;
      obj.swigCMemOwn = false;
      obj.Dispose();
      return ptr;
    } else {
      return new HandleRef(null, IntPtr.Zero);
    }
  }

  ~Construction() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    // The lock keeps an explicit Dispose and the finalizer from both passing the zero check and
    // both reaching the delete call.
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          mte_csharpPINVOKE.delete_mte_cdb_Construction(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public string id { set {
      mte_csharpPINVOKE.mte_cdb_Construction_id_set(swigCPtr, value);
      // String accessors throw any exception that SWIGPendingException reports as pending after
      // the call. The enum, int and bool properties below do no such check.
      if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    } get {
      string ret = mte_csharpPINVOKE.mte_cdb_Construction_id_get(swigCPtr);
      if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public string description { set {
      mte_csharpPINVOKE.mte_cdb_Construction_description_set(swigCPtr, value);
      if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    } get {
      string ret = mte_csharpPINVOKE.mte_cdb_Construction_description_get(swigCPtr);
      if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public ConstructionClass construction_class { set {
      mte_csharpPINVOKE.mte_cdb_Construction_construction_class_set(swigCPtr, (int)value);
    } get {
      // The int from the native side is cast without checking that it names a defined
      // ConstructionClass member.
      return (ConstructionClass)mte_csharpPINVOKE.mte_cdb_Construction_construction_class_get(swigCPtr);
    } 
  }

  public CompositeCalcMethod composite_calc_method { set {
      mte_csharpPINVOKE.mte_cdb_Construction_composite_calc_method_set(swigCPtr, (int)value);
    } get {
      return (CompositeCalcMethod)mte_csharpPINVOKE.mte_cdb_Construction_composite_calc_method_get(swigCPtr);
    } 
  }

  public int category_index { set {
      mte_csharpPINVOKE.mte_cdb_Construction_category_index_set(swigCPtr, value);
    } get {
      return mte_csharpPINVOKE.mte_cdb_Construction_category_index_get(swigCPtr);
    } 
  }

  public string category_code { set {
      mte_csharpPINVOKE.mte_cdb_Construction_category_code_set(swigCPtr, value);
      if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    } get {
      string ret = mte_csharpPINVOKE.mte_cdb_Construction_category_code_get(swigCPtr);
      if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public bool metal_cladding { set {
      mte_csharpPINVOKE.mte_cdb_Construction_metal_cladding_set(swigCPtr, value);
    } get {
      return mte_csharpPINVOKE.mte_cdb_Construction_metal_cladding_get(swigCPtr);
    } 
  }

  public ConstructionShared common { set {
      mte_csharpPINVOKE.mte_cdb_Construction_common_set(swigCPtr, ConstructionShared.getCPtr(value));
    } get {
      IntPtr cPtr = mte_csharpPINVOKE.mte_cdb_Construction_common_get(swigCPtr);
      // The wrapper is built with ownership false, so disposing it never deletes the pointer. A
      // zero pointer gives null, and every get creates a new wrapper object.
      return (cPtr == IntPtr.Zero) ? null : new ConstructionShared(cPtr, false);
    } 
  }

  public ixrarix.std.OptCdbConGlazed glazed { set {
      mte_csharpPINVOKE.mte_cdb_Construction_glazed_set(swigCPtr, ixrarix.std.OptCdbConGlazed.getCPtr(value));
    } get {
      IntPtr cPtr = mte_csharpPINVOKE.mte_cdb_Construction_glazed_get(swigCPtr);
      return (cPtr == IntPtr.Zero) ? null : new ixrarix.std.OptCdbConGlazed(cPtr, false);
    } 
  }

  public ixrarix.std.OptCdbConOpaque opaque { set {
      mte_csharpPINVOKE.mte_cdb_Construction_opaque_set(swigCPtr, ixrarix.std.OptCdbConOpaque.getCPtr(value));
    } get {
      IntPtr cPtr = mte_csharpPINVOKE.mte_cdb_Construction_opaque_get(swigCPtr);
      return (cPtr == IntPtr.Zero) ? null : new ixrarix.std.OptCdbConOpaque(cPtr, false);
    } 
  }

  public ixrarix.std.ConstructionLayerVector layers { set {
      mte_csharpPINVOKE.mte_cdb_Construction_layers_set(swigCPtr, ixrarix.std.ConstructionLayerVector.getCPtr(value));
    } get {
      IntPtr cPtr = mte_csharpPINVOKE.mte_cdb_Construction_layers_get(swigCPtr);
      return (cPtr == IntPtr.Zero) ? null : new ixrarix.std.ConstructionLayerVector(cPtr, false);
    } 
  }

  public ixrarix.std.SurfaceVector radiance_surfaces { set {
      mte_csharpPINVOKE.mte_cdb_Construction_radiance_surfaces_set(swigCPtr, ixrarix.std.SurfaceVector.getCPtr(value));
    } get {
      IntPtr cPtr = mte_csharpPINVOKE.mte_cdb_Construction_radiance_surfaces_get(swigCPtr);
      return (cPtr == IntPtr.Zero) ? null : new ixrarix.std.SurfaceVector(cPtr, false);
    } 
  }

  public Construction() : this(mte_csharpPINVOKE.new_mte_cdb_Construction(), true) {
  }

}

}
