/*
 * Wraps a native autosizing-options object in a managed class. Each bool property reads or writes
 * the native field through a P/Invoke call on every access, and nothing is cached on the managed
 * side. The only managed state is the handle in swigCPtr and the flag swigCMemOwn. The public
 * constructor creates a native instance and owns it, while the internal one adopts a pointer with
 * the ownership it is given. Dispose, the finalizer and swigRelease all end in Dispose(bool),
 * which deletes the native object at most once.
 */
namespace ixrarix.mte.hvac {
using System;
using System.Runtime.InteropServices;

public class EquipmentAutosizing : IDisposable {
  /// <summary>
  /// HandleRef ties the native pointer to this wrapper, so the wrapper cannot be collected while a
  /// P/Invoke call that received the handle is still running. A zero handle means the wrapper was
  /// disposed or never attached.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True when this wrapper must delete the native object. Wrappers built with false, as the
  /// getters of nested members elsewhere do, never delete what they point at.
  /// </summary>
  protected bool swigCMemOwn;

  internal EquipmentAutosizing(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Null maps to a zero handle, so native calls receive a null pointer rather than a managed
  /// exception being thrown here.
  /// </summary>
  internal static HandleRef getCPtr(EquipmentAutosizing obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Hands the native object to a new owner. The flag is cleared before Dispose so the object is
  /// not deleted. The handle copied into ptr beforehand is a struct copy, so it survives Dispose
  /// zeroing the field and is returned still valid. Calling this on a non-owning wrapper throws.
  /// </summary>
  internal static HandleRef swigRelease(EquipmentAutosizing obj) {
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

  /// <summary>
  /// Runs only if Dispose was never called, because Dispose suppresses finalization.
  /// </summary>
  ~EquipmentAutosizing() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    // The lock serializes concurrent Dispose calls. Clearing the flag before the delete and
    // zeroing the handle afterwards make any later call a no-op, so the native object is deleted
    // at most once. A non-owned handle is only dropped.
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          mte_csharpPINVOKE.delete_mte_hvac_EquipmentAutosizing(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public bool force_loop_capacity_to_suit_equipments_at_max_part_load_range { 
    set {
      mte_csharpPINVOKE.mte_hvac_EquipmentAutosizing_force_loop_capacity_to_suit_equipments_at_max_part_load_range_set(swigCPtr, value);
    } 
    get {
      bool ret = mte_csharpPINVOKE.mte_hvac_EquipmentAutosizing_force_loop_capacity_to_suit_equipments_at_max_part_load_range_get(swigCPtr);
      return ret;
    } 
  }

  public bool autosize_equipment_design_capacity_relative_to_loop_capacity { 
    set {
      mte_csharpPINVOKE.mte_hvac_EquipmentAutosizing_autosize_equipment_design_capacity_relative_to_loop_capacity_set(swigCPtr, value);
    } 
    get {
      bool ret = mte_csharpPINVOKE.mte_hvac_EquipmentAutosizing_autosize_equipment_design_capacity_relative_to_loop_capacity_get(swigCPtr);
      return ret;
    } 
  }

  public bool after_autosizing_auto_distribute_equipments_percent_loop_capacity_per100_percent_load_range { 
    set {
      mte_csharpPINVOKE.mte_hvac_EquipmentAutosizing_after_autosizing_auto_distribute_equipments_percent_loop_capacity_per100_percent_load_range_set(swigCPtr, value);
    } 
    get {
      bool ret = mte_csharpPINVOKE.mte_hvac_EquipmentAutosizing_after_autosizing_auto_distribute_equipments_percent_loop_capacity_per100_percent_load_range_get(swigCPtr);
      return ret;
    } 
  }

  public bool autosize_only_those_cphp_at100_percent_load_range { 
    set {
      mte_csharpPINVOKE.mte_hvac_EquipmentAutosizing_autosize_only_those_cphp_at100_percent_load_range_set(swigCPtr, value);
    } 
    get {
      bool ret = mte_csharpPINVOKE.mte_hvac_EquipmentAutosizing_autosize_only_those_cphp_at100_percent_load_range_get(swigCPtr);
      return ret;
    } 
  }

  public bool user_edited_autosize_only_those_cphp_at100_percent_load_range { 
    set {
      mte_csharpPINVOKE.mte_hvac_EquipmentAutosizing_user_edited_autosize_only_those_cphp_at100_percent_load_range_set(swigCPtr, value);
    } 
    get {
      bool ret = mte_csharpPINVOKE.mte_hvac_EquipmentAutosizing_user_edited_autosize_only_those_cphp_at100_percent_load_range_get(swigCPtr);
      return ret;
    } 
  }

  public bool auto_sizing_changed_equipment_count { 
    set {
      mte_csharpPINVOKE.mte_hvac_EquipmentAutosizing_auto_sizing_changed_equipment_count_set(swigCPtr, value);
    } 
    get {
      bool ret = mte_csharpPINVOKE.mte_hvac_EquipmentAutosizing_auto_sizing_changed_equipment_count_get(swigCPtr);
      return ret;
    } 
  }

  /// <summary>
  /// Allocates a fresh native object and takes ownership, so Dispose or the finalizer will delete
  /// it.
  /// </summary>
  public EquipmentAutosizing() : this(mte_csharpPINVOKE.new_mte_hvac_EquipmentAutosizing(), true) {
  }

}
}
