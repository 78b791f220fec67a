/*
 * Exposes native fuel and metering records (meters, energy sources, emission and source-energy
 * factor sets, and factor values) as disposable managed objects that each wrap a pointer to a
 * native instance. Every property getter and setter calls straight through mte_csharpPINVOKE, so
 * the data lives natively and the wrappers hold no copies of it. The swigCMemOwn flag decides who
 * frees the native instance. The public constructors allocate one and own it, while wrappers
 * returned by property getters are built non-owning. Dispose, the finalizer and swigRelease all go
 * through Dispose(bool), which clears the handle so later calls do nothing.
 */
using System;
using System.Runtime.InteropServices;

namespace ixrarix.mte.fuels {

/// <summary>
/// Wraps one native energy meter; its key, fuel, name and branch path are read and written through
/// the handle.
/// </summary>
public class EnergyMeter : IDisposable {
  /// <summary>
  /// HandleRef keeps this wrapper from being collected while a native call that uses the pointer is
  /// still running; it becomes a zero handle once disposed.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True only when this wrapper must delete the native instance on disposal; false for wrappers
  /// handed out by getters or after ownership is released.
  /// </summary>
  protected bool swigCMemOwn;

  /// <summary>
  /// Used by the public constructor with cMemoryOwn true and by getters elsewhere with false; the
  /// pointer is not checked here, so a zero pointer yields a wrapper whose Dispose does nothing.
  /// </summary>
  internal EnergyMeter(global::System.IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Maps a null wrapper to a zero handle so native setters can be passed null without a managed
  /// exception.
  /// </summary>
  internal static HandleRef getCPtr(EnergyMeter obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Hands ownership of the native instance to the caller: it throws if this wrapper does not own
  /// it, and otherwise detaches the wrapper and returns the pointer still alive.
  /// </summary>
  internal static HandleRef swigRelease(EnergyMeter obj) {
    if (obj != null) {
      if (!obj.swigCMemOwn)
        throw new ApplicationException("Cannot release ownership as memory is not owned");
      HandleRef ptr = obj.swigCPtr;
      // The flag must be cleared before Dispose runs; otherwise Dispose would delete the native
      // object whose pointer is being returned.
      obj.swigCMemOwn = false;
      obj.Dispose();
      return ptr;
    } else {
      return new HandleRef(null, IntPtr.Zero);
    }
  }

  /// <summary>
  /// Runs only when Dispose was never called, so an owned native instance is still freed after
  /// collection.
  /// </summary>
  ~EnergyMeter() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    // After an explicit dispose the finalizer has nothing left to do, so it is skipped.
    GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    // Locking keeps a concurrent Dispose and finalizer from both passing the zero-handle check and
    // deleting the native instance twice.
    lock(this) {
      // A zero handle means the wrapper was already disposed or never had a pointer, so repeat
      // calls fall through harmlessly.
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // The flag is cleared before the delete call, so the instance is not deleted a second
          // time even if something re-enters here.
          swigCMemOwn = false;
          mte_csharpPINVOKE.delete_mte_fuels_EnergyMeter(swigCPtr);
        }
        // The handle is zeroed for owned and non-owned wrappers alike, so a disposed non-owning
        // wrapper also stops pointing into native memory.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// The enum crosses the boundary as an int; the cast back to Key does not check the value, so an
  /// int with no named member comes back as a bare numeric Key.
  /// </summary>
  public Key id {
    set {
      mte_csharpPINVOKE.mte_fuels_EnergyMeter_id_set(swigCPtr, (int)value);
    } 
    get {
      return (Key)mte_csharpPINVOKE.mte_fuels_EnergyMeter_id_get(swigCPtr);
    } 
  }

  public Fuel fuel {
    set {
      mte_csharpPINVOKE.mte_fuels_EnergyMeter_fuel_set(swigCPtr, (int)value);
    } 
    get {
      return (Fuel)mte_csharpPINVOKE.mte_fuels_EnergyMeter_fuel_get(swigCPtr);
    } 
  }

  public string name {
    set {
      mte_csharpPINVOKE.mte_fuels_EnergyMeter_name_set(swigCPtr, value);
      // A native-side failure is recorded as a pending exception rather than thrown across the
      // boundary, so it is checked and rethrown here after every string call.
      if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      string ret = mte_csharpPINVOKE.mte_fuels_EnergyMeter_name_get(swigCPtr);
      if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }
  
  public std.UIntVector branch_path { 
    set {
      mte_csharpPINVOKE.mte_fuels_EnergyMeter_branch_path_set(swigCPtr, std.UIntVector.getCPtr(value));
    } 
    get {
      IntPtr cPtr = mte_csharpPINVOKE.mte_fuels_EnergyMeter_branch_path_get(swigCPtr);
      // The returned vector does not own its native data, so disposing it only clears its own
      // handle; a zero pointer from native code becomes null.
      return (cPtr == IntPtr.Zero) ? null : new std.UIntVector(cPtr, false);
    } 
  }

  /// <summary>
  /// Allocates a fresh native meter and takes ownership, so this wrapper's Dispose or finalizer
  /// deletes it.
  /// </summary>
  public EnergyMeter() : this(mte_csharpPINVOKE.new_mte_fuels_EnergyMeter(), true) {
  }

}

/// <summary>
/// Wraps one native energy source: a name, a fuel and the list of meters attached to it, all
/// reached through the handle.
/// </summary>
public class EnergySource : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal EnergySource(global::System.IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(EnergySource obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  internal static HandleRef swigRelease(EnergySource obj) {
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

  ~EnergySource() {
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
          mte_csharpPINVOKE.delete_mte_fuels_EnergySource(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public string name {
    set {
      mte_csharpPINVOKE.mte_fuels_EnergySource_name_set(swigCPtr, value);
      if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      string ret = mte_csharpPINVOKE.mte_fuels_EnergySource_name_get(swigCPtr);
      if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public Fuel fuel {
    set {
      mte_csharpPINVOKE.mte_fuels_EnergySource_fuel_set(swigCPtr, (int)value);
    } 
    get {
      return (Fuel)mte_csharpPINVOKE.mte_fuels_EnergySource_fuel_get(swigCPtr);
    } 
  }
  
  /// <summary>
  /// The setter passes the vector's handle, with null sent as a zero handle through getCPtr; the
  /// getter returns a non-owning view, or null for a zero pointer.
  /// </summary>
  public std.MeterVector meters { 
    set {
      mte_csharpPINVOKE.mte_fuels_EnergySource_meters_set(swigCPtr, std.MeterVector.getCPtr(value));
    } 
    get {
      IntPtr cPtr = mte_csharpPINVOKE.mte_fuels_EnergySource_meters_get(swigCPtr);
      return (cPtr == IntPtr.Zero) ? null : new std.MeterVector(cPtr, false);
    } 
  }

  public EnergySource() : this(mte_csharpPINVOKE.new_mte_fuels_EnergySource(), true) {
  }

}

/// <summary>
/// Pairs two FuelFactors sets on one native object, one for emissions and one for source energy.
/// </summary>
public class FuelEmissionFactors : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal FuelEmissionFactors(global::System.IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(FuelEmissionFactors obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  internal static HandleRef swigRelease(FuelEmissionFactors obj) {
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

  ~FuelEmissionFactors() {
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
          mte_csharpPINVOKE.delete_mte_fuels_FuelEmissionFactors(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// Getter wrappers are non-owning, so disposing the FuelFactors returned here never deletes
  /// storage held by this object.
  /// </summary>
  public FuelFactors emission_factors {
    set {
      mte_csharpPINVOKE.mte_fuels_FuelEmissionFactors_emission_factors_set(swigCPtr, FuelFactors.getCPtr(value));
    } 
    get {
      IntPtr cPtr = mte_csharpPINVOKE.mte_fuels_FuelEmissionFactors_emission_factors_get(swigCPtr);
      return (cPtr == IntPtr.Zero) ? null : new FuelFactors(cPtr, false);
    } 
  }

  public FuelFactors source_energy_factors {
    set {
      mte_csharpPINVOKE.mte_fuels_FuelEmissionFactors_source_energy_factors_set(swigCPtr, FuelFactors.getCPtr(value));
    } 
    get {
      IntPtr cPtr = mte_csharpPINVOKE.mte_fuels_FuelEmissionFactors_source_energy_factors_get(swigCPtr);
      return (cPtr == IntPtr.Zero) ? null : new FuelFactors(cPtr, false);
    } 
  }

  public FuelEmissionFactors() : this(mte_csharpPINVOKE.new_mte_fuels_FuelEmissionFactors(), true) {
  }

}

/// <summary>
/// Holds one set of factors: an enum type, an annual double, a monthly array and a profile id
/// string, each read and written natively.
/// </summary>
public class FuelFactors : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal FuelFactors(global::System.IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(FuelFactors obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  internal static HandleRef swigRelease(FuelFactors obj) {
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

  ~FuelFactors() {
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
          mte_csharpPINVOKE.delete_mte_fuels_FuelFactors(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public FuelFactorType type {
    set {
      mte_csharpPINVOKE.mte_fuels_FuelFactors_type_set(swigCPtr, (int)value);
    } 
    get {
      return (FuelFactorType)mte_csharpPINVOKE.mte_fuels_FuelFactors_type_get(swigCPtr);
    } 
  }

  public double annual {
    set {
      mte_csharpPINVOKE.mte_fuels_FuelFactors_annual_set(swigCPtr, value);
    } 
    get {
      return mte_csharpPINVOKE.mte_fuels_FuelFactors_annual_get(swigCPtr);
    } 
  }
  
  /// <summary>
  /// Like the other nested getters, returns a non-owning array wrapper, or null when native code
  /// gives back a zero pointer.
  /// </summary>
  public std.MonthlyFuelFactorArray monthly { 
    set {
      mte_csharpPINVOKE.mte_fuels_FuelFactors_monthly_set(swigCPtr, std.MonthlyFuelFactorArray.getCPtr(value));
    } 
    get {
      IntPtr cPtr = mte_csharpPINVOKE.mte_fuels_FuelFactors_monthly_get(swigCPtr);
      return (cPtr == IntPtr.Zero) ? null : new std.MonthlyFuelFactorArray(cPtr, false);
    } 
  }

  public string profile_id {
    set {
      mte_csharpPINVOKE.mte_fuels_FuelFactors_profile_id_set(swigCPtr, value);
      if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      string ret = mte_csharpPINVOKE.mte_fuels_FuelFactors_profile_id_get(swigCPtr);
      // The string is read first, but any pending native exception is thrown before it can be
      // returned.
      if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public FuelFactors() : this(mte_csharpPINVOKE.new_mte_fuels_FuelFactors(), true) {
  }

}

}
