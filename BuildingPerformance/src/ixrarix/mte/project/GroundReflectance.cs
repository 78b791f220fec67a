/*
 * Stores summer and winter reflectance values, together with the summer start and end months, in a
 * native object accessed property by property through mte_csharpPINVOKE. An owning wrapper deletes
 * the native object once, under a lock, when disposed or finalized; a borrowing one only clears
 * its handle.
 */
using System;
using System.Runtime.InteropServices;

namespace ixrarix.mte.project;

public class GroundReflectance : IDisposable {
  private HandleRef swigCPtr;
  /// <summary>
  /// True when this wrapper must delete the native object. It is cleared before deletion or
  /// release, so the delete call runs at most once.
  /// </summary>
  protected bool swigCMemOwn;

  internal GroundReflectance(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(GroundReflectance obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  internal static HandleRef swigRelease(GroundReflectance obj) {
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

  ~GroundReflectance() {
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
          mte_csharpPINVOKE.delete_mte_project_GroundReflectance(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public double summer {
    set {
      // Each property reads or writes the native field on every access with no C# copy, so values
      // set elsewhere on the same native object show up at once.
      mte_csharpPINVOKE.mte_project_GroundReflectance_summer_set(swigCPtr, value);
    } 
    get {
      return mte_csharpPINVOKE.mte_project_GroundReflectance_summer_get(swigCPtr);
    } 
  }

  public double winter {
    set {
      mte_csharpPINVOKE.mte_project_GroundReflectance_winter_set(swigCPtr, value);
    } 
    get {
      return mte_csharpPINVOKE.mte_project_GroundReflectance_winter_get(swigCPtr);
    } 
  }

  public int summer_startmonth {
    set {
      // Months are plain ints with no range check here, so any value reaches the native side.
      mte_csharpPINVOKE.mte_project_GroundReflectance_summer_startmonth_set(swigCPtr, value);
    } 
    get {
      return mte_csharpPINVOKE.mte_project_GroundReflectance_summer_startmonth_get(swigCPtr);
    } 
  }

  public int summer_endmonth {
    set {
      mte_csharpPINVOKE.mte_project_GroundReflectance_summer_endmonth_set(swigCPtr, value);
    } 
    get {
      return mte_csharpPINVOKE.mte_project_GroundReflectance_summer_endmonth_get(swigCPtr);
    } 
  }

  public GroundReflectance() : this(mte_csharpPINVOKE.new_mte_project_GroundReflectance(), true) {
  }

}
