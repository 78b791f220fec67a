/*
 * Exposes native geometry records (a glazing percentage with its method, a rectangle with size,
 * angles and position, and a tree's trunk and crown solids) as disposable managed wrappers around
 * native pointers. Every property calls through mte_csharpPINVOKE, so values are stored natively.
 * The swigCMemOwn flag decides whether disposal deletes the native instance; public constructors
 * own theirs, and the nested Vec3 getter returns a non-owning wrapper. Disposal and ownership
 * release share one locked path that zeroes the handle.
 */
using System;
using System.Runtime.InteropServices;

namespace ixrarix.mte.geometry {

/// <summary>
/// Wraps a native glazing record: an unsigned amount and a method enum.
/// </summary>
public class GlazingPercent : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal GlazingPercent(global::System.IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(GlazingPercent obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Transfers the native instance to the caller; it throws when not owned, and it clears the flag
  /// before Dispose so the pointer it returns is not deleted.
  /// </summary>
  internal static HandleRef swigRelease(GlazingPercent obj) {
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

  ~GlazingPercent() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  /// <summary>
  /// Guarded by the lock and the zero-handle check, so a second Dispose or a later finalizer run
  /// does nothing.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          mte_csharpPINVOKE.delete_mte_geometry_GlazingPercent(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// Passed as uint with no range check on this side, so the managed type blocks negative values
  /// but not an upper bound.
  /// </summary>
  public uint amount {
    set {
      mte_csharpPINVOKE.mte_geometry_GlazingPercent_amount_set(swigCPtr, value);
    } 
    get {
      return mte_csharpPINVOKE.mte_geometry_GlazingPercent_amount_get(swigCPtr);
    } 
  }
  
  /// <summary>
  /// Sent as an int and cast back without validation; an unnamed int returns as a numeric
  /// GlazingMethod.
  /// </summary>
  public GlazingMethod method { 
    set {
      mte_csharpPINVOKE.mte_geometry_GlazingPercent_method_set(swigCPtr, (int)value);
    } 
    get {
      return (GlazingMethod)mte_csharpPINVOKE.mte_geometry_GlazingPercent_method_get(swigCPtr);
    } 
  }

  /// <summary>
  /// Allocates a native GlazingPercent and owns it.
  /// </summary>
  public GlazingPercent() : this(mte_csharpPINVOKE.new_mte_geometry_GlazingPercent(), true) {
  }

}

/// <summary>
/// Wraps a native rectangle given by width, height, rotation, inclination and a Vec3 position; the
/// doubles are passed through without checks here.
/// </summary>
public class OrientedRectangle : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal OrientedRectangle(global::System.IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(OrientedRectangle obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  internal static HandleRef swigRelease(OrientedRectangle obj) {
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

  ~OrientedRectangle() {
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
          mte_csharpPINVOKE.delete_mte_geometry_OrientedRectangle(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public double width {
    set {
      mte_csharpPINVOKE.mte_geometry_OrientedRectangle_width_set(swigCPtr, value);
    } 
    get {
      return mte_csharpPINVOKE.mte_geometry_OrientedRectangle_width_get(swigCPtr);
    } 
  }
  
  public double height {
    set {
      mte_csharpPINVOKE.mte_geometry_OrientedRectangle_height_set(swigCPtr, value);
    } 
    get {
      return mte_csharpPINVOKE.mte_geometry_OrientedRectangle_height_get(swigCPtr);
    } 
  }
  
  public double rotation {
    set {
      mte_csharpPINVOKE.mte_geometry_OrientedRectangle_rotation_set(swigCPtr, value);
    } 
    get {
      return mte_csharpPINVOKE.mte_geometry_OrientedRectangle_rotation_get(swigCPtr);
    } 
  }
  
  public double inclination {
    set {
      mte_csharpPINVOKE.mte_geometry_OrientedRectangle_inclination_set(swigCPtr, value);
    } 
    get {
      return mte_csharpPINVOKE.mte_geometry_OrientedRectangle_inclination_get(swigCPtr);
    } 
  }
  
  /// <summary>
  /// The setter passes the vector's handle (zero for null); the getter builds a non-owning Vec3, so
  /// disposing it leaves this rectangle's native data alone.
  /// </summary>
  public mte.math.Vec3 position {
    set {
      mte_csharpPINVOKE.mte_geometry_OrientedRectangle_position_set(swigCPtr, mte.math.Vec3.getCPtr(value));
    } 
    get {
      IntPtr cPtr = mte_csharpPINVOKE.mte_geometry_OrientedRectangle_position_get(swigCPtr);
      // A zero pointer from native code is reported as null rather than as a wrapper around
      // nothing.
      return (cPtr == IntPtr.Zero) ? null : new mte.math.Vec3(cPtr, false);
    } 
  }

  public OrientedRectangle() : this(mte_csharpPINVOKE.new_mte_geometry_OrientedRectangle(), true) {
  }

}

/// <summary>
/// Wraps a native record naming the Solid used for a tree's trunk and crown.
/// </summary>
public class TreeComponents : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal TreeComponents(global::System.IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(TreeComponents obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  internal static HandleRef swigRelease(TreeComponents obj) {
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

  ~TreeComponents() {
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
          mte_csharpPINVOKE.delete_mte_geometry_TreeComponents(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// Solid crosses as an int; the getter's cast does not reject values outside the enum's members.
  /// </summary>
  public Solid trunk {
    set {
      mte_csharpPINVOKE.mte_geometry_TreeComponents_trunk_set(swigCPtr, (int)value);
    } 
    get {
      return (Solid)mte_csharpPINVOKE.mte_geometry_TreeComponents_trunk_get(swigCPtr);
    } 
  }
  
  public Solid crown { 
    set {
      mte_csharpPINVOKE.mte_geometry_TreeComponents_crown_set(swigCPtr, (int)value);
    } 
    get {
      return (Solid)mte_csharpPINVOKE.mte_geometry_TreeComponents_crown_get(swigCPtr);
    } 
  }

  /// <summary>
  /// Creates and owns a native TreeComponents instance; it is deleted on Dispose or finalization.
  /// </summary>
  public TreeComponents() : this(mte_csharpPINVOKE.new_mte_geometry_TreeComponents(), true) {
  }

}

}
