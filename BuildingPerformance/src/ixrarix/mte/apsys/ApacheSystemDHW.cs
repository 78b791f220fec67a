/*
 * Wraps a native ApacheSystemDHW object holding two temperatures and two nested native objects.
 * The nested objects are exposed through their own wrapper classes, StorageSystem and
 * SecondaryCirculation. Reading a nested property builds a fresh wrapper around the pointer that
 * native code returns. That wrapper is marked as not owning, so disposing it never deletes
 * anything. Writing a nested property passes the caller's wrapper handle to native code. Every
 * wrapper here uses the same scheme: the handle and an ownership flag, a locked Dispose that
 * deletes only when owned, and swigRelease to hand ownership away.
 */
namespace ixrarix.mte.apsys {

using System;
using System.Runtime.InteropServices;

public class ApacheSystemDHW : IDisposable {
  private HandleRef swigCPtr;
  /// <summary>
  /// Decides whether Dispose deletes the native DHW object. The nested wrappers returned by the
  /// getters have their own flag, which is always false.
  /// </summary>
  protected bool swigCMemOwn;

  internal ApacheSystemDHW(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(ApacheSystemDHW obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Throws when this wrapper doesn't own the object. Otherwise it clears ownership before
  /// disposing, so the returned handle still points at a live native object.
  /// </summary>
  internal static HandleRef swigRelease(ApacheSystemDHW obj) {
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

  ~ApacheSystemDHW() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  /// <summary>
  /// Deletes the native object only when it is owned. The handle is zeroed in either case, so later
  /// calls skip this block.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          mte_csharpPINVOKE.delete_mte_apsys_ApacheSystemDHW(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public double cold_water_inlet_temp {
    set {
      mte_csharpPINVOKE.mte_apsys_ApacheSystemDHW_cold_water_inlet_temp_set(swigCPtr, value);
    } 
    get {
      return mte_csharpPINVOKE.mte_apsys_ApacheSystemDHW_cold_water_inlet_temp_get(swigCPtr);
    } 
  }

  public double hot_water_supply_temp {
    set {
      mte_csharpPINVOKE.mte_apsys_ApacheSystemDHW_hot_water_supply_temp_set(swigCPtr, value);
    } 
    get {
      return mte_csharpPINVOKE.mte_apsys_ApacheSystemDHW_hot_water_supply_temp_get(swigCPtr);
    } 
  }

  public StorageSystem storage_system {
    set {
      // getCPtr turns a null value into a zero handle. The caller's wrapper keeps its own
      // ownership flag because swigRelease isn't called here.
      mte_csharpPINVOKE.mte_apsys_ApacheSystemDHW_storage_system_set(swigCPtr, StorageSystem.getCPtr(value));
    } 
    get {
      // A zero pointer from native code becomes null. Any other pointer gets a new non-owning
      // wrapper on each read, so two reads give two distinct objects over the same native pointer.
      IntPtr cPtr = mte_csharpPINVOKE.mte_apsys_ApacheSystemDHW_storage_system_get(swigCPtr);
      return (cPtr == IntPtr.Zero) ? null : new StorageSystem(cPtr, false);
    } 
  }

  public SecondaryCirculation secondary_circulation {
    set {
      mte_csharpPINVOKE.mte_apsys_ApacheSystemDHW_secondary_circulation_set(swigCPtr, SecondaryCirculation.getCPtr(value));
    } 
    get {
      IntPtr cPtr = mte_csharpPINVOKE.mte_apsys_ApacheSystemDHW_secondary_circulation_get(swigCPtr);
      return (cPtr == IntPtr.Zero) ? null : new SecondaryCirculation(cPtr, false);
    } 
  }

  public ApacheSystemDHW() : this(mte_csharpPINVOKE.new_mte_apsys_ApacheSystemDHW(), true) {
  }

  /// <summary>
  /// Wraps a native ApacheSystemDHW_StorageSystem object with the same handle and ownership rules
  /// as the outer class. An instance obtained from storage_system doesn't own its object, while one
  /// made with the public constructor does.
  /// </summary>
  public class StorageSystem : IDisposable {
    private HandleRef swigCPtr;
    protected bool swigCMemOwn;

    internal StorageSystem(IntPtr cPtr, bool cMemoryOwn) {
      swigCMemOwn = cMemoryOwn;
      swigCPtr = new HandleRef(this, cPtr);
    }

    internal static HandleRef getCPtr(StorageSystem obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    /// <summary>
    /// Hands ownership away: a non-owning wrapper throws, an owning one is disposed without a
    /// delete, and a null argument yields a zero handle.
    /// </summary>
    internal static HandleRef swigRelease(StorageSystem obj) {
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

    ~StorageSystem() {
      Dispose(false);
    }

    public void Dispose() {
      Dispose(true);
      GC.SuppressFinalize(this);
    }

    /// <summary>
    /// The lock together with the zero-handle check lets Dispose and the finalizer both run without
    /// a second delete.
    /// </summary>
    protected virtual void Dispose(bool disposing) {
      lock(this) {
        if(swigCPtr.Handle != IntPtr.Zero) {
          if (swigCMemOwn) {
            swigCMemOwn = false;
            mte_csharpPINVOKE.delete_mte_apsys_ApacheSystemDHW_StorageSystem(swigCPtr);
          }
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
      }
    }

    public bool is_storage_system {
      set {
        mte_csharpPINVOKE.mte_apsys_ApacheSystemDHW_StorageSystem_is_storage_system_set(swigCPtr, value);
      } 
      get {
        return mte_csharpPINVOKE.mte_apsys_ApacheSystemDHW_StorageSystem_is_storage_system_get(swigCPtr);
      } 
    }

    public double storage_volume {
      set {
        mte_csharpPINVOKE.mte_apsys_ApacheSystemDHW_StorageSystem_storage_volume_set(swigCPtr, value);
      } 
      get {
        return mte_csharpPINVOKE.mte_apsys_ApacheSystemDHW_StorageSystem_storage_volume_get(swigCPtr);
      } 
    }

    /// <summary>
    /// StorageSystemLossMode and StorageInsulationType values are sent and read back as ints
    /// through plain casts.
    /// </summary>
    public StorageSystemLossMode loss_mode {
      set {
        mte_csharpPINVOKE.mte_apsys_ApacheSystemDHW_StorageSystem_loss_mode_set(swigCPtr, (int)value);
      } 
      get {
        return (StorageSystemLossMode)mte_csharpPINVOKE.mte_apsys_ApacheSystemDHW_StorageSystem_loss_mode_get(swigCPtr);
      } 
    }

    public double storage_losses {
      set {
        mte_csharpPINVOKE.mte_apsys_ApacheSystemDHW_StorageSystem_storage_losses_set(swigCPtr, value);
      } 
      get {
        return mte_csharpPINVOKE.mte_apsys_ApacheSystemDHW_StorageSystem_storage_losses_get(swigCPtr);
      } 
    }

    public StorageInsulationType insulation_type {
      set {
        mte_csharpPINVOKE.mte_apsys_ApacheSystemDHW_StorageSystem_insulation_type_set(swigCPtr, (int)value);
      } 
      get {
        return (StorageInsulationType)mte_csharpPINVOKE.mte_apsys_ApacheSystemDHW_StorageSystem_insulation_type_get(swigCPtr);
      } 
    }

    public double insulation_thickness {
      set {
        mte_csharpPINVOKE.mte_apsys_ApacheSystemDHW_StorageSystem_insulation_thickness_set(swigCPtr, value);
      } 
      get {
        return mte_csharpPINVOKE.mte_apsys_ApacheSystemDHW_StorageSystem_insulation_thickness_get(swigCPtr);
      } 
    }

    /// <summary>
    /// Creates and owns a standalone native StorageSystem, separate from any DHW object until it is
    /// assigned through the setter.
    /// </summary>
    public StorageSystem() : this(mte_csharpPINVOKE.new_mte_apsys_ApacheSystemDHW_StorageSystem(), true) {
    }

  }

  /// <summary>
  /// Wraps a native ApacheSystemDHW_SecondaryCirculation object, with three doubles, two bools and
  /// a meter Key. It uses the same ownership scheme as StorageSystem. Wrappers returned by the
  /// secondary_circulation getter never delete the native object.
  /// </summary>
  public class SecondaryCirculation : IDisposable {
    private HandleRef swigCPtr;
    protected bool swigCMemOwn;

    internal SecondaryCirculation(IntPtr cPtr, bool cMemoryOwn) {
      swigCMemOwn = cMemoryOwn;
      swigCPtr = new HandleRef(this, cPtr);
    }

    internal static HandleRef getCPtr(SecondaryCirculation obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    /// <summary>
    /// Returns the handle and drops ownership. If the wrapper doesn't own the object it throws; if
    /// the argument is null it returns a zero handle.
    /// </summary>
    internal static HandleRef swigRelease(SecondaryCirculation obj) {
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

    ~SecondaryCirculation() {
      Dispose(false);
    }

    public void Dispose() {
      Dispose(true);
      GC.SuppressFinalize(this);
    }

    /// <summary>
    /// Clears the flag before the delete call and then zeroes the handle, so any later call finds
    /// nothing to do.
    /// </summary>
    protected virtual void Dispose(bool disposing) {
      lock(this) {
        if(swigCPtr.Handle != IntPtr.Zero) {
          if (swigCMemOwn) {
            swigCMemOwn = false;
            mte_csharpPINVOKE.delete_mte_apsys_ApacheSystemDHW_SecondaryCirculation(swigCPtr);
          }
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
      }
    }

    public bool has_secondary_circulation {
      set {
        mte_csharpPINVOKE.mte_apsys_ApacheSystemDHW_SecondaryCirculation_has_secondary_circulation_set(swigCPtr, value);
      } 
      get {
        return mte_csharpPINVOKE.mte_apsys_ApacheSystemDHW_SecondaryCirculation_has_secondary_circulation_get(swigCPtr);
      } 
    }

    public double circulation_losses {
      set {
        mte_csharpPINVOKE.mte_apsys_ApacheSystemDHW_SecondaryCirculation_circulation_losses_set(swigCPtr, value);
      } 
      get {
        return mte_csharpPINVOKE.mte_apsys_ApacheSystemDHW_SecondaryCirculation_circulation_losses_get(swigCPtr);
      } 
    }

    public double pump_power {
      set {
        mte_csharpPINVOKE.mte_apsys_ApacheSystemDHW_SecondaryCirculation_pump_power_set(swigCPtr, value);
      } 
      get {
        return mte_csharpPINVOKE.mte_apsys_ApacheSystemDHW_SecondaryCirculation_pump_power_get(swigCPtr);
      } 
    }

    public double loop_length {
      set {
        mte_csharpPINVOKE.mte_apsys_ApacheSystemDHW_SecondaryCirculation_loop_length_set(swigCPtr, value);
      } 
      get {
        return mte_csharpPINVOKE.mte_apsys_ApacheSystemDHW_SecondaryCirculation_loop_length_get(swigCPtr);
      } 
    }

    public bool time_switch {
      set {
        mte_csharpPINVOKE.mte_apsys_ApacheSystemDHW_SecondaryCirculation_time_switch_set(swigCPtr, value);
      } 
      get {
        return mte_csharpPINVOKE.mte_apsys_ApacheSystemDHW_SecondaryCirculation_time_switch_get(swigCPtr);
      } 
    }

    /// <summary>
    /// Key is cast to int for native storage and cast back on read.
    /// </summary>
    public Key pump_meter_id {
      set {
        mte_csharpPINVOKE.mte_apsys_ApacheSystemDHW_SecondaryCirculation_pump_meter_id_set(swigCPtr, (int)value);
      } 
      get {
        return (Key)mte_csharpPINVOKE.mte_apsys_ApacheSystemDHW_SecondaryCirculation_pump_meter_id_get(swigCPtr);
      } 
    }

    /// <summary>
    /// Creates a native SecondaryCirculation object that this wrapper owns and deletes.
    /// </summary>
    public SecondaryCirculation() : this(mte_csharpPINVOKE.new_mte_apsys_ApacheSystemDHW_SecondaryCirculation(), true) {
    }

  }

}
}
