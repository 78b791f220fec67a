/*
 * Wraps a native glazed-construction record. Each string, bool and double property maps onto a
 * mte_csharpPINVOKE get or set call on swigCPtr, and the three shading properties pass nested
 * records across as handles. swigCMemOwn decides whether Dispose or the finalizer calls
 * delete_mte_cdb_ConstructionGlazed. Only the two string properties check for a pending native
 * exception after each call.
 */
namespace ixrarix.mte.cdb {

using System;
using System.Runtime.InteropServices;

public class ConstructionGlazed : IDisposable {
  private HandleRef swigCPtr;
  /// <summary>
  /// This is true when this wrapper is responsible for the native record. It is protected, so a
  /// subclass can also see and change it.
  /// </summary>
  protected bool swigCMemOwn;

  /// <summary>
  /// Pass true only when this wrapper alone should delete the pointer, since Dispose then calls the
  /// delete entry point on it.
  /// </summary>
  internal ConstructionGlazed(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(ConstructionGlazed obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  internal static HandleRef swigRelease(ConstructionGlazed obj) {
    if (obj != null) {
      // Without ownership there is nothing to transfer, so this throws ApplicationException rather
      // than returning the pointer.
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

  ~ConstructionGlazed() {
    // Finalization runs the same body as Dispose(true). The disposing flag is never read, so an
    // owned pointer is deleted either way.
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    // After an explicit Dispose the finalizer has nothing left to do, so it is suppressed.
    GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    lock(this) {
      // A zero handle means the wrapper was already disposed or released, which makes repeated
      // Dispose calls no-ops.
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          mte_csharpPINVOKE.delete_mte_cdb_ConstructionGlazed(swigCPtr);
        }
        // The handle is zeroed even for a non-owned pointer, so the wrapper stops referring to
        // data it never controlled.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public string electrochromic_control_profile_id { set {
      mte_csharpPINVOKE.mte_cdb_ConstructionGlazed_electrochromic_control_profile_id_set(swigCPtr, value);
      // Any exception that SWIGPendingException holds is thrown here, so it surfaces at the
      // assignment itself.
      if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    } get {
      string ret = mte_csharpPINVOKE.mte_cdb_ConstructionGlazed_electrochromic_control_profile_id_get(swigCPtr);
      if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public string electrochromic_control_function { set {
      mte_csharpPINVOKE.mte_cdb_ConstructionGlazed_electrochromic_control_function_set(swigCPtr, value);
      if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    } get {
      string ret = mte_csharpPINVOKE.mte_cdb_ConstructionGlazed_electrochromic_control_function_get(swigCPtr);
      if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public bool electrochromic_using_metric_units { set {
      mte_csharpPINVOKE.mte_cdb_ConstructionGlazed_electrochromic_using_metric_units_set(swigCPtr, value);
    } get {
      return mte_csharpPINVOKE.mte_cdb_ConstructionGlazed_electrochromic_using_metric_units_get(swigCPtr);
    } 
  }

  /// <summary>
  /// Doubles pass straight through, with no range or unit check on this side.
  /// </summary>
  public double frame_percentage { set {
      mte_csharpPINVOKE.mte_cdb_ConstructionGlazed_frame_percentage_set(swigCPtr, value);
    } get {
      return mte_csharpPINVOKE.mte_cdb_ConstructionGlazed_frame_percentage_get(swigCPtr);
    } 
  }

  public double frame_resistance { set {
      mte_csharpPINVOKE.mte_cdb_ConstructionGlazed_frame_resistance_set(swigCPtr, value);
    } get {
      return mte_csharpPINVOKE.mte_cdb_ConstructionGlazed_frame_resistance_get(swigCPtr);
    } 
  }

  public double frame_absorptance { set {
      mte_csharpPINVOKE.mte_cdb_ConstructionGlazed_frame_absorptance_set(swigCPtr, value);
    } get {
      return mte_csharpPINVOKE.mte_cdb_ConstructionGlazed_frame_absorptance_get(swigCPtr);
    } 
  }

  public double visible_light_transmittance { set {
      mte_csharpPINVOKE.mte_cdb_ConstructionGlazed_visible_light_transmittance_set(swigCPtr, value);
    } get {
      return mte_csharpPINVOKE.mte_cdb_ConstructionGlazed_visible_light_transmittance_get(swigCPtr);
    } 
  }

  public double frame_inside_surface_ratio { set {
      mte_csharpPINVOKE.mte_cdb_ConstructionGlazed_frame_inside_surface_ratio_set(swigCPtr, value);
    } get {
      return mte_csharpPINVOKE.mte_cdb_ConstructionGlazed_frame_inside_surface_ratio_get(swigCPtr);
    } 
  }

  public double frame_outside_surface_ratio { set {
      mte_csharpPINVOKE.mte_cdb_ConstructionGlazed_frame_outside_surface_ratio_set(swigCPtr, value);
    } get {
      return mte_csharpPINVOKE.mte_cdb_ConstructionGlazed_frame_outside_surface_ratio_get(swigCPtr);
    } 
  }

  public InternalShading internal_shading { set {
      // Only the handle of value is handed over. value keeps its own ownership flag and is not
      // disposed by this call.
      mte_csharpPINVOKE.mte_cdb_ConstructionGlazed_internal_shading_set(swigCPtr, InternalShading.getCPtr(value));
    } get {
      IntPtr cPtr = mte_csharpPINVOKE.mte_cdb_ConstructionGlazed_internal_shading_get(swigCPtr);
      // The returned wrapper does not own the pointer, so disposing it leaves the native data
      // alone. A zero pointer gives null.
      return (cPtr == IntPtr.Zero) ? null : new InternalShading(cPtr, false);
    } 
  }

  public ExternalShading external_shading { set {
      mte_csharpPINVOKE.mte_cdb_ConstructionGlazed_external_shading_set(swigCPtr, ExternalShading.getCPtr(value));
    } get {
      IntPtr cPtr = mte_csharpPINVOKE.mte_cdb_ConstructionGlazed_external_shading_get(swigCPtr);
      return (cPtr == IntPtr.Zero) ? null : new ExternalShading(cPtr, false);
    } 
  }

  public LocalShading local_shading { set {
      mte_csharpPINVOKE.mte_cdb_ConstructionGlazed_local_shading_set(swigCPtr, LocalShading.getCPtr(value));
    } get {
      IntPtr cPtr = mte_csharpPINVOKE.mte_cdb_ConstructionGlazed_local_shading_get(swigCPtr);
      return (cPtr == IntPtr.Zero) ? null : new LocalShading(cPtr, false);
    } 
  }

  /// <summary>
  /// Allocates a native record and owns it from the start.
  /// </summary>
  public ConstructionGlazed() : this(mte_csharpPINVOKE.new_mte_cdb_ConstructionGlazed(), true) {
  }

}

}
