/*
 * Lets managed code read and write a native CHP record and its two nested performance records,
 * with every property calling straight into mte_csharpPINVOKE, so no value is cached on the
 * managed side. Each wrapper holds a HandleRef to the native object and a flag that says whether
 * it owns that object. Only an owning wrapper deletes the native object when it is disposed or
 * finalized. The public constructors allocate a new native object and own it. The rated_output and
 * minimum_output getters return wrappers that do not own the pointers the native side hands back.
 */
namespace ixrarix.mte.renewables {

using System;
using System.Runtime.InteropServices;

public class CHP : IDisposable {
  /// <summary>
  /// Ties the native pointer to this wrapper, so the garbage collector cannot finalize the wrapper
  /// while a native call that takes the handle is still running; Dispose replaces it with a zero
  /// handle.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True when this wrapper must delete the native object; it is cleared before the delete or when
  /// ownership is handed off, so the delete runs at most once per wrapper.
  /// </summary>
  protected bool swigCMemOwn;

  /// <summary>
  /// Wraps an existing native pointer; cMemoryOwn decides whether Dispose will delete it, so
  /// passing true for a pointer that something else also frees would free it twice.
  /// </summary>
  internal CHP(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Gives other wrappers this object's handle for native calls; a null wrapper becomes a zero
  /// handle instead of throwing.
  /// </summary>
  internal static HandleRef getCPtr(CHP obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Hands ownership of the native object to the caller. It throws if this wrapper is not the
  /// owner, and clears the flag before Dispose so that Dispose only zeroes the handle and deletes
  /// nothing. It then returns the handle captured beforehand: an owning wrapper around pointer P
  /// returns P and is left holding a zero handle. A null argument yields a zero handle.
  /// </summary>
  internal static HandleRef swigRelease(CHP obj) {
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
  /// Runs only when Dispose was never called, because Dispose suppresses finalization; it still
  /// deletes the native object if this wrapper owns it.
  /// </summary>
  ~CHP() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  /// <summary>
  /// The lock and the zero-handle test make repeated or concurrent calls harmless. The first call
  /// deletes the object if this wrapper owns it and then zeroes the handle; any later call finds a
  /// zero handle and does nothing.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          mte_csharpPINVOKE.delete_mte_renewables_CHP(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// Enum values cross the boundary as int, and the getter casts back without a check, so an int
  /// that no Key member names still comes through as that raw value.
  /// </summary>
  public Key model_id {
    set {
      mte_csharpPINVOKE.mte_renewables_CHP_model_id_set(swigCPtr, (int)value);
    } 
    get {
      return (Key)mte_csharpPINVOKE.mte_renewables_CHP_model_id_get(swigCPtr);
    } 
  }

  public bool chp_present {
    set {
      mte_csharpPINVOKE.mte_renewables_CHP_chp_present_set(swigCPtr, value);
    } 
    get {
      return mte_csharpPINVOKE.mte_renewables_CHP_chp_present_get(swigCPtr);
    } 
  }

  public Key meter_id {
    set {
      mte_csharpPINVOKE.mte_renewables_CHP_meter_id_set(swigCPtr, (int)value);
    } 
    get {
      return (Key)mte_csharpPINVOKE.mte_renewables_CHP_meter_id_get(swigCPtr);
    } 
  }

  public Key gen_meter_id {
    set {
      mte_csharpPINVOKE.mte_renewables_CHP_gen_meter_id_set(swigCPtr, (int)value);
    } 
    get {
      return (Key)mte_csharpPINVOKE.mte_renewables_CHP_gen_meter_id_get(swigCPtr);
    } 
  }

  /// <summary>
  /// The setter passes the item's handle, with null sent as a zero handle. The getter returns null
  /// for a zero pointer; otherwise it returns a wrapper that does not own the native item, so
  /// disposing that wrapper frees nothing.
  /// </summary>
  public CHP.PerformanceAtRatedOutputItem rated_output {
    set {
      mte_csharpPINVOKE.mte_renewables_CHP_rated_output_set(swigCPtr, CHP.PerformanceAtRatedOutputItem.getCPtr(value));
    } 
    get {
      IntPtr cPtr = mte_csharpPINVOKE.mte_renewables_CHP_rated_output_get(swigCPtr);
      return (cPtr == IntPtr.Zero) ? null : new CHP.PerformanceAtRatedOutputItem(cPtr, false);
    } 
  }

  public CHP.PerformanceAtMinimumOutputItem minimum_output {
    set {
      mte_csharpPINVOKE.mte_renewables_CHP_minimum_output_set(swigCPtr, CHP.PerformanceAtMinimumOutputItem.getCPtr(value));
    } 
    get {
      IntPtr cPtr = mte_csharpPINVOKE.mte_renewables_CHP_minimum_output_get(swigCPtr);
      return (cPtr == IntPtr.Zero) ? null : new CHP.PerformanceAtMinimumOutputItem(cPtr, false);
    } 
  }

  /// <summary>
  /// A native call may leave a pending exception instead of throwing across the boundary. Checking
  /// right after the call rethrows it here, so a failed set or get surfaces as a managed exception
  /// and the getter never returns its result.
  /// </summary>
  public string profile_heat_matching_id {
    set {
      mte_csharpPINVOKE.mte_renewables_CHP_profile_heat_matching_id_set(swigCPtr, value);
      if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      string ret = mte_csharpPINVOKE.mte_renewables_CHP_profile_heat_matching_id_get(swigCPtr);
      if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public string profile_power_matching_id {
    set {
      mte_csharpPINVOKE.mte_renewables_CHP_profile_power_matching_id_set(swigCPtr, value);
      if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      string ret = mte_csharpPINVOKE.mte_renewables_CHP_profile_power_matching_id_get(swigCPtr);
      if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// Allocates a fresh native record and owns it, so this wrapper must be disposed or finalized to
  /// free it.
  /// </summary>
  public CHP() : this(mte_csharpPINVOKE.new_mte_renewables_CHP(), true) {
  }

  /// <summary>
  /// Follows the same ownership and disposal rules as CHP, for the rated-output record; instances
  /// that CHP.rated_output returns do not own their native memory.
  /// </summary>
  public class PerformanceAtRatedOutputItem : IDisposable {
    private HandleRef swigCPtr;
    protected bool swigCMemOwn;

    internal PerformanceAtRatedOutputItem(IntPtr cPtr, bool cMemoryOwn) {
      swigCMemOwn = cMemoryOwn;
      swigCPtr = new HandleRef(this, cPtr);
    }

    internal static HandleRef getCPtr(CHP.PerformanceAtRatedOutputItem obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    internal static HandleRef swigRelease(CHP.PerformanceAtRatedOutputItem obj) {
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

    ~PerformanceAtRatedOutputItem() {
      Dispose(false);
    }

    public void Dispose() {
      Dispose(true);
      GC.SuppressFinalize(this);
    }

    /// <summary>
    /// Deletes through the item's own native delete function; the repeat-call and ownership
    /// behaviour matches CHP.Dispose(bool).
    /// </summary>
    protected virtual void Dispose(bool disposing) {
      lock(this) {
        if (swigCPtr.Handle != IntPtr.Zero) {
          if (swigCMemOwn) {
            swigCMemOwn = false;
            mte_csharpPINVOKE.delete_mte_renewables_CHP_PerformanceAtRatedOutputItem(swigCPtr);
          }
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
      }
    }

    /// <summary>
    /// Doubles pass by value, so unlike CHP's string properties no pending-exception check follows
    /// these calls.
    /// </summary>
    public double heat_output {
      set {
        mte_csharpPINVOKE.mte_renewables_CHP_PerformanceAtRatedOutputItem_heat_output_set(swigCPtr, value);
      } 
      get {
        return mte_csharpPINVOKE.mte_renewables_CHP_PerformanceAtRatedOutputItem_heat_output_get(swigCPtr);
      } 
    }

    public double thermal_efficiency {
      set {
        mte_csharpPINVOKE.mte_renewables_CHP_PerformanceAtRatedOutputItem_thermal_efficiency_set(swigCPtr, value);
      } 
      get {
        return mte_csharpPINVOKE.mte_renewables_CHP_PerformanceAtRatedOutputItem_thermal_efficiency_get(swigCPtr);
      } 
    }

    public double power_efficiency {
      set {
        mte_csharpPINVOKE.mte_renewables_CHP_PerformanceAtRatedOutputItem_power_efficiency_set(swigCPtr, value);
      } 
      get {
        return mte_csharpPINVOKE.mte_renewables_CHP_PerformanceAtRatedOutputItem_power_efficiency_get(swigCPtr);
      } 
    }

    /// <summary>
    /// Allocates a new native item and owns it, unlike the wrappers that CHP.rated_output returns.
    /// </summary>
    public PerformanceAtRatedOutputItem() : this(mte_csharpPINVOKE.new_mte_renewables_CHP_PerformanceAtRatedOutputItem(), true) {
    }

  }

  /// <summary>
  /// Counterpart for the minimum-output record; wrappers from CHP.minimum_output likewise do not
  /// own their native memory, while this public constructor allocates and owns a new item.
  /// </summary>
  public class PerformanceAtMinimumOutputItem : IDisposable {
    private HandleRef swigCPtr;
    protected bool swigCMemOwn;

    internal PerformanceAtMinimumOutputItem(IntPtr cPtr, bool cMemoryOwn) {
      swigCMemOwn = cMemoryOwn;
      swigCPtr = new HandleRef(this, cPtr);
    }

    internal static HandleRef getCPtr(CHP.PerformanceAtMinimumOutputItem obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    internal static HandleRef swigRelease(CHP.PerformanceAtMinimumOutputItem obj) {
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

    ~PerformanceAtMinimumOutputItem() {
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
            mte_csharpPINVOKE.delete_mte_renewables_CHP_PerformanceAtMinimumOutputItem(swigCPtr);
          }
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
      }
    }

    public double fraction_rated_heat_output {
      set {
        mte_csharpPINVOKE.mte_renewables_CHP_PerformanceAtMinimumOutputItem_fraction_rated_heat_output_set(swigCPtr, value);
      } 
      get {
        return mte_csharpPINVOKE.mte_renewables_CHP_PerformanceAtMinimumOutputItem_fraction_rated_heat_output_get(swigCPtr);
      } 
    }

    public double thermal_efficiency {
      set {
        mte_csharpPINVOKE.mte_renewables_CHP_PerformanceAtMinimumOutputItem_thermal_efficiency_set(swigCPtr, value);
      } 
      get {
        return mte_csharpPINVOKE.mte_renewables_CHP_PerformanceAtMinimumOutputItem_thermal_efficiency_get(swigCPtr);
      } 
    }

    public double power_efficiency {
      set {
        mte_csharpPINVOKE.mte_renewables_CHP_PerformanceAtMinimumOutputItem_power_efficiency_set(swigCPtr, value);
      } 
      get {
        return mte_csharpPINVOKE.mte_renewables_CHP_PerformanceAtMinimumOutputItem_power_efficiency_get(swigCPtr);
      } 
    }

    public PerformanceAtMinimumOutputItem() : this(mte_csharpPINVOKE.new_mte_renewables_CHP_PerformanceAtMinimumOutputItem(), true) {
    }

  }

}

}
