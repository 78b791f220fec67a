/*
 * Wraps a native equipment-set record with one bool, one double and two long fields, each read and
 * written by a P/Invoke call on every access. Lifetime handling follows the same pattern
 * throughout: swigCPtr holds the native pointer, swigCMemOwn decides whether Dispose(bool) deletes
 * it, and swigRelease passes ownership on without deleting.
 */
namespace ixrarix.mte.hvac {
using System;
using System.Runtime.InteropServices;

public class EquipmentSetData : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal EquipmentSetData(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(EquipmentSetData obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Throws for a wrapper that does not own its object. Otherwise it clears the flag, disposes
  /// without deleting, and returns the handle captured before disposal.
  /// </summary>
  internal static HandleRef swigRelease(EquipmentSetData obj) {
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

  ~EquipmentSetData() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  /// <summary>
  /// After the first call the handle is zero, so repeat calls and a later finalizer run skip the
  /// delete.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          mte_csharpPINVOKE.delete_mte_hvac_EquipmentSetData(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// Stored separately from autosizing_factor. Setting either one leaves the other unchanged in
  /// this wrapper, so keeping the two consistent is up to the caller.
  /// </summary>
  public bool autosizing_factor_user_edited { 
    set {
      mte_csharpPINVOKE.mte_hvac_EquipmentSetData_autosizing_factor_user_edited_set(swigCPtr, value);
    } 
    get {
      bool ret = mte_csharpPINVOKE.mte_hvac_EquipmentSetData_autosizing_factor_user_edited_get(swigCPtr);
      return ret;
    } 
  }

  public double autosizing_factor { 
    set {
      mte_csharpPINVOKE.mte_hvac_EquipmentSetData_autosizing_factor_set(swigCPtr, value);
    } 
    get {
      double ret = mte_csharpPINVOKE.mte_hvac_EquipmentSetData_autosizing_factor_get(swigCPtr);
      return ret;
    } 
  }

  /// <summary>
  /// Both rank properties are C# long, which is 64-bit. Values pass through this wrapper unchanged
  /// in both directions.
  /// </summary>
  public long sequence_rank_0 { 
    set {
      mte_csharpPINVOKE.mte_hvac_EquipmentSetData_sequence_rank_0_set(swigCPtr, value);
    } 
    get {
      long ret = mte_csharpPINVOKE.mte_hvac_EquipmentSetData_sequence_rank_0_get(swigCPtr);
      return ret;
    } 
  }

  public long sequence_rank_1 { 
    set {
      mte_csharpPINVOKE.mte_hvac_EquipmentSetData_sequence_rank_1_set(swigCPtr, value);
    } 
    get {
      long ret = mte_csharpPINVOKE.mte_hvac_EquipmentSetData_sequence_rank_1_get(swigCPtr);
      return ret;
    } 
  }

  /// <summary>
  /// Owns the new native object. Wrappers made through the internal constructor with false never
  /// delete theirs.
  /// </summary>
  public EquipmentSetData() : this(mte_csharpPINVOKE.new_mte_hvac_EquipmentSetData(), true) {
  }

}

}
