/*
 * Wraps three native material-database records, a glazed material, an opaque material and a
 * radiance surface, as disposable managed objects whose properties call mte_csharpPINVOKE on every
 * access and keep no managed copy. Each wrapper keeps a native handle plus an ownership flag: the
 * public constructors allocate a record that Dispose or the finalizer deletes, while the
 * AngularDependenceArray values returned by MaterialGlazed never delete. swigRelease moves
 * ownership out to a caller. Enums are passed as int, except the radiance surface type, which is
 * passed as a byte.
 */
using System;
using System.Runtime.InteropServices;

namespace ixrarix.mte.cdb {

/// <summary>
/// Scalar optical values are plain doubles and a bool, and the angle-dependent values come back as
/// AngularDependenceArray wrappers.
/// </summary>
public class MaterialGlazed : IDisposable {
  /// <summary>
  /// The HandleRef keeps this wrapper reachable for the length of each native call made with it; it
  /// becomes zero after disposal or release.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// Decides whether disposing this wrapper deletes the native record.
  /// </summary>
  protected bool swigCMemOwn;

  /// <summary>
  /// Ownership is set here and changes later only through swigRelease or disposal; marking as owned
  /// a pointer that something else also deletes would free it twice.
  /// </summary>
  internal MaterialGlazed(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null wrapper yields a zero handle instead of throwing.
  /// </summary>
  internal static HandleRef getCPtr(MaterialGlazed obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Throws ApplicationException for a non-owning wrapper; otherwise returns the handle and leaves
  /// the wrapper empty and non-owning, so the caller becomes responsible for freeing the record.
  /// </summary>
  internal static HandleRef swigRelease(MaterialGlazed obj) {
    if (obj != null) {
      if (!obj.swigCMemOwn)
        throw new ApplicationException("Cannot release ownership as memory is not owned");
      HandleRef ptr = obj.swigCPtr;
      // The flag is cleared before Dispose so that Dispose zeroes the handle without deleting the
      // record whose handle was just saved.
      obj.swigCMemOwn = false;
      obj.Dispose();
      return ptr;
    } else {
      return new HandleRef(null, IntPtr.Zero);
    }
  }

  ~MaterialGlazed() {
    // Runs only if Dispose was never called, because Dispose suppresses finalization; an owned
    // record is deleted the same way.
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    global::System.GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    lock(this) {
      // A zero handle means already disposed or released, so repeat calls do nothing; a non-owning
      // wrapper skips the delete but still drops its handle.
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // The flag is cleared before the native delete so that no later path deletes the same
          // record again.
          swigCMemOwn = false;
          mte_csharpPINVOKE.delete_mte_cdb_MaterialGlazed(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public PaneCoatingSide pane_coating_side {
    set {
      // The enum goes out as its int value, with no check that it names a defined PaneCoatingSide
      // member.
      mte_csharpPINVOKE.mte_cdb_MaterialGlazed_pane_coating_side_set(swigCPtr, (int)value);
    } 
    get {
      // Any int is accepted by the cast, so an undefined native value becomes an unnamed
      // PaneCoatingSide value instead of throwing.
      return (PaneCoatingSide)mte_csharpPINVOKE.mte_cdb_MaterialGlazed_pane_coating_side_get(swigCPtr);
    } 
  }

  public AngularDependence angular_dependence {
    set {
      mte_csharpPINVOKE.mte_cdb_MaterialGlazed_angular_dependence_set(swigCPtr, (int)value);
    } 
    get {
      return (AngularDependence)mte_csharpPINVOKE.mte_cdb_MaterialGlazed_angular_dependence_get(swigCPtr);
    } 
  }

  /// <summary>
  /// Bool and double properties pass values through unchanged and make no pending-exception check.
  /// </summary>
  public bool visible_light {
    set {
      mte_csharpPINVOKE.mte_cdb_MaterialGlazed_visible_light_set(swigCPtr, value);
    } 
    get {
      return mte_csharpPINVOKE.mte_cdb_MaterialGlazed_visible_light_get(swigCPtr);
    } 
  }

  public double reflectance_outside {
    set {
      mte_csharpPINVOKE.mte_cdb_MaterialGlazed_reflectance_outside_set(swigCPtr, value);
    } 
    get {
      return mte_csharpPINVOKE.mte_cdb_MaterialGlazed_reflectance_outside_get(swigCPtr);
    } 
  }

  public double reflectance_inside {
    set {
      mte_csharpPINVOKE.mte_cdb_MaterialGlazed_reflectance_inside_set(swigCPtr, value);
    } 
    get {
      return mte_csharpPINVOKE.mte_cdb_MaterialGlazed_reflectance_inside_get(swigCPtr);
    } 
  }

  public double transmittance {
    set {
      mte_csharpPINVOKE.mte_cdb_MaterialGlazed_transmittance_set(swigCPtr, value);
    } 
    get {
      return mte_csharpPINVOKE.mte_cdb_MaterialGlazed_transmittance_get(swigCPtr);
    } 
  }

  public double refractive_index {
    set {
      mte_csharpPINVOKE.mte_cdb_MaterialGlazed_refractive_index_set(swigCPtr, value);
    } 
    get {
      return mte_csharpPINVOKE.mte_cdb_MaterialGlazed_refractive_index_get(swigCPtr);
    } 
  }

  public double emissivity_outside {
    set {
      mte_csharpPINVOKE.mte_cdb_MaterialGlazed_emissivity_outside_set(swigCPtr, value);
    } 
    get {
      return mte_csharpPINVOKE.mte_cdb_MaterialGlazed_emissivity_outside_get(swigCPtr);
    } 
  }

  public double emissivity_inside {
    set {
      mte_csharpPINVOKE.mte_cdb_MaterialGlazed_emissivity_inside_set(swigCPtr, value);
    } 
    get {
      return mte_csharpPINVOKE.mte_cdb_MaterialGlazed_emissivity_inside_get(swigCPtr);
    } 
  }

  public double thickness {
    set {
      mte_csharpPINVOKE.mte_cdb_MaterialGlazed_thickness_set(swigCPtr, value);
    } 
    get {
      return mte_csharpPINVOKE.mte_cdb_MaterialGlazed_thickness_get(swigCPtr);
    } 
  }

  public ixrarix.std.AngularDependenceArray transmittance_hw {
    set {
      // Passes the array's native handle, or a zero pointer when value is null; the array wrapper
      // keeps its own ownership, so if it owns its record it still deletes it when disposed.
      mte_csharpPINVOKE.mte_cdb_MaterialGlazed_transmittance_hw_set(swigCPtr, ixrarix.std.AngularDependenceArray.getCPtr(value));
    } 
    get {
      IntPtr cPtr = mte_csharpPINVOKE.mte_cdb_MaterialGlazed_transmittance_hw_get(swigCPtr);
      // Each read allocates a new non-owning AngularDependenceArray over the returned pointer, or
      // gives null for zero; disposing it never deletes the native array.
      return (cPtr == IntPtr.Zero) ? null : new ixrarix.std.AngularDependenceArray(cPtr, false);
    } 
  }

  public ixrarix.std.AngularDependenceArray reflectance_outside_hw {
    set {
      mte_csharpPINVOKE.mte_cdb_MaterialGlazed_reflectance_outside_hw_set(swigCPtr, ixrarix.std.AngularDependenceArray.getCPtr(value));
    } 
    get {
      IntPtr cPtr = mte_csharpPINVOKE.mte_cdb_MaterialGlazed_reflectance_outside_hw_get(swigCPtr);
      return (cPtr == IntPtr.Zero) ? null : new ixrarix.std.AngularDependenceArray(cPtr, false);
    } 
  }

  public ixrarix.std.AngularDependenceArray reflectance_inside_hw {
    set {
      mte_csharpPINVOKE.mte_cdb_MaterialGlazed_reflectance_inside_hw_set(swigCPtr, ixrarix.std.AngularDependenceArray.getCPtr(value));
    } 
    get {
      IntPtr cPtr = mte_csharpPINVOKE.mte_cdb_MaterialGlazed_reflectance_inside_hw_get(swigCPtr);
      return (cPtr == IntPtr.Zero) ? null : new ixrarix.std.AngularDependenceArray(cPtr, false);
    } 
  }

  public ixrarix.std.AngularDependenceArray visible_transmittance_hw {
    set {
      mte_csharpPINVOKE.mte_cdb_MaterialGlazed_visible_transmittance_hw_set(swigCPtr, ixrarix.std.AngularDependenceArray.getCPtr(value));
    } 
    get {
      IntPtr cPtr = mte_csharpPINVOKE.mte_cdb_MaterialGlazed_visible_transmittance_hw_get(swigCPtr);
      return (cPtr == IntPtr.Zero) ? null : new ixrarix.std.AngularDependenceArray(cPtr, false);
    } 
  }

  public ixrarix.std.AngularDependenceArray visible_reflectance_outside_hw {
    set {
      mte_csharpPINVOKE.mte_cdb_MaterialGlazed_visible_reflectance_outside_hw_set(swigCPtr, ixrarix.std.AngularDependenceArray.getCPtr(value));
    } 
    get {
      IntPtr cPtr = mte_csharpPINVOKE.mte_cdb_MaterialGlazed_visible_reflectance_outside_hw_get(swigCPtr);
      return (cPtr == IntPtr.Zero) ? null : new ixrarix.std.AngularDependenceArray(cPtr, false);
    } 
  }

  public ixrarix.std.AngularDependenceArray visible_reflectance_inside_hw {
    set {
      mte_csharpPINVOKE.mte_cdb_MaterialGlazed_visible_reflectance_inside_hw_set(swigCPtr, ixrarix.std.AngularDependenceArray.getCPtr(value));
    } 
    get {
      IntPtr cPtr = mte_csharpPINVOKE.mte_cdb_MaterialGlazed_visible_reflectance_inside_hw_get(swigCPtr);
      return (cPtr == IntPtr.Zero) ? null : new ixrarix.std.AngularDependenceArray(cPtr, false);
    } 
  }

  /// <summary>
  /// Allocates a native glazed record and owns it.
  /// </summary>
  public MaterialGlazed() : this(mte_csharpPINVOKE.new_mte_cdb_MaterialGlazed(), true) {
  }
}

/// <summary>
/// Follows the same handle and ownership rules as MaterialGlazed.
/// </summary>
public class MaterialOpaque : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal MaterialOpaque(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(MaterialOpaque obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  internal static HandleRef swigRelease(MaterialOpaque obj) {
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

  ~MaterialOpaque() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    global::System.GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          mte_csharpPINVOKE.delete_mte_cdb_MaterialOpaque(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public MaterialCategory category1 {
    set {
      mte_csharpPINVOKE.mte_cdb_MaterialOpaque_category1_set(swigCPtr, (int)value);
    } 
    get {
      return (MaterialCategory)mte_csharpPINVOKE.mte_cdb_MaterialOpaque_category1_get(swigCPtr);
    } 
  }

  /// <summary>
  /// Unlike category1, category2 to category4 are raw ints passed through unchanged, so no enum
  /// type limits their values.
  /// </summary>
  public int category2 {
    set {
      mte_csharpPINVOKE.mte_cdb_MaterialOpaque_category2_set(swigCPtr, value);
    } 
    get {
      return mte_csharpPINVOKE.mte_cdb_MaterialOpaque_category2_get(swigCPtr);
    } 
  }

  public int category3 {
    set {
      mte_csharpPINVOKE.mte_cdb_MaterialOpaque_category3_set(swigCPtr, value);
    } 
    get {
      return mte_csharpPINVOKE.mte_cdb_MaterialOpaque_category3_get(swigCPtr);
    } 
  }

  public int category4 {
    set {
      mte_csharpPINVOKE.mte_cdb_MaterialOpaque_category4_set(swigCPtr, value);
    } 
    get {
      return mte_csharpPINVOKE.mte_cdb_MaterialOpaque_category4_get(swigCPtr);
    } 
  }

  public double specific_heat_capacity {
    set {
      mte_csharpPINVOKE.mte_cdb_MaterialOpaque_specific_heat_capacity_set(swigCPtr, value);
    } 
    get {
      return mte_csharpPINVOKE.mte_cdb_MaterialOpaque_specific_heat_capacity_get(swigCPtr);
    } 
  }

  public double density {
    set {
      mte_csharpPINVOKE.mte_cdb_MaterialOpaque_density_set(swigCPtr, value);
    } 
    get {
      return mte_csharpPINVOKE.mte_cdb_MaterialOpaque_density_get(swigCPtr);
    } 
  }

  /// <summary>
  /// The enum goes out as an int and is cast back without a check, as category1 is.
  /// </summary>
  public VapourDefaultType vapour_default_type {
    set {
      mte_csharpPINVOKE.mte_cdb_MaterialOpaque_vapour_default_type_set(swigCPtr, (int)value);
    } 
    get {
      return (VapourDefaultType)mte_csharpPINVOKE.mte_cdb_MaterialOpaque_vapour_default_type_get(swigCPtr);
    } 
  }

  public double vapour_resistance {
    set {
      mte_csharpPINVOKE.mte_cdb_MaterialOpaque_vapour_resistance_set(swigCPtr, value);
    } 
    get {
      return mte_csharpPINVOKE.mte_cdb_MaterialOpaque_vapour_resistance_get(swigCPtr);
    } 
  }

  /// <summary>
  /// Owning constructor: the record it allocates is deleted on Dispose or finalization.
  /// </summary>
  public MaterialOpaque() : this(mte_csharpPINVOKE.new_mte_cdb_MaterialOpaque(), true) {
  }
}

/// <summary>
/// Holds red, green and blue values, several doubles and a modifier string under the same handle
/// and ownership rules as the material wrappers.
/// </summary>
public class RadianceSurface : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal RadianceSurface(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(RadianceSurface obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  internal static HandleRef swigRelease(RadianceSurface obj) {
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

  ~RadianceSurface() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    global::System.GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          mte_csharpPINVOKE.delete_mte_cdb_RadianceSurface(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public RadianceSurfaceType type {
    set {
      // Narrowed to a byte, not an int: under C#'s default unchecked conversion a value outside 0
      // to 255 keeps only its low eight bits, so 257 would arrive as 1.
      mte_csharpPINVOKE.mte_cdb_RadianceSurface_type_set(swigCPtr, (byte)value);
    } 
    get {
      // The byte read back is cast without a check, so an undefined code yields an unnamed
      // RadianceSurfaceType value.
      return (RadianceSurfaceType)mte_csharpPINVOKE.mte_cdb_RadianceSurface_type_get(swigCPtr);
    } 
  }

  public double red {
    set {
      mte_csharpPINVOKE.mte_cdb_RadianceSurface_red_set(swigCPtr, value);
    } 
    get {
      return mte_csharpPINVOKE.mte_cdb_RadianceSurface_red_get(swigCPtr);
    } 
  }

  public double green {
    set {
      mte_csharpPINVOKE.mte_cdb_RadianceSurface_green_set(swigCPtr, value);
    } 
    get {
      return mte_csharpPINVOKE.mte_cdb_RadianceSurface_green_get(swigCPtr);
    } 
  }

  public double blue {
    set {
      mte_csharpPINVOKE.mte_cdb_RadianceSurface_blue_set(swigCPtr, value);
    } 
    get {
      return mte_csharpPINVOKE.mte_cdb_RadianceSurface_blue_get(swigCPtr);
    } 
  }

  public double specularity {
    set {
      mte_csharpPINVOKE.mte_cdb_RadianceSurface_specularity_set(swigCPtr, value);
    } 
    get {
      return mte_csharpPINVOKE.mte_cdb_RadianceSurface_specularity_get(swigCPtr);
    } 
  }

  public double roughness {
    set {
      mte_csharpPINVOKE.mte_cdb_RadianceSurface_roughness_set(swigCPtr, value);
    } 
    get {
      return mte_csharpPINVOKE.mte_cdb_RadianceSurface_roughness_get(swigCPtr);
    } 
  }

  public double transmissivity {
    set {
      mte_csharpPINVOKE.mte_cdb_RadianceSurface_transmissivity_set(swigCPtr, value);
    } 
    get {
      return mte_csharpPINVOKE.mte_cdb_RadianceSurface_transmissivity_get(swigCPtr);
    } 
  }

  public double transmitted_specularity {
    set {
      mte_csharpPINVOKE.mte_cdb_RadianceSurface_transmitted_specularity_set(swigCPtr, value);
    } 
    get {
      return mte_csharpPINVOKE.mte_cdb_RadianceSurface_transmitted_specularity_get(swigCPtr);
    } 
  }

  public double refractive_index {
    set {
      mte_csharpPINVOKE.mte_cdb_RadianceSurface_refractive_index_set(swigCPtr, value);
    } 
    get {
      return mte_csharpPINVOKE.mte_cdb_RadianceSurface_refractive_index_get(swigCPtr);
    } 
  }

  public double hartmann_constant {
    set {
      mte_csharpPINVOKE.mte_cdb_RadianceSurface_hartmann_constant_set(swigCPtr, value);
    } 
    get {
      return mte_csharpPINVOKE.mte_cdb_RadianceSurface_hartmann_constant_get(swigCPtr);
    } 
  }

  public string modifier {
    set {
      mte_csharpPINVOKE.mte_cdb_RadianceSurface_modifier_set(swigCPtr, value);
      // modifier is the only property in this file that checks for an exception left pending by
      // the native call; it is retrieved and thrown here.
      if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      string ret = mte_csharpPINVOKE.mte_cdb_RadianceSurface_modifier_get(swigCPtr);
      // A read that leaves an exception pending throws here instead of returning the string.
      if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// Allocates and owns a native surface record, which is deleted on Dispose or finalization.
  /// </summary>
  public RadianceSurface() : this(mte_csharpPINVOKE.new_mte_cdb_RadianceSurface(), true) {
  }
}

}
