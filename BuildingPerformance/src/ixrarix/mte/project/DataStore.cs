/*
 * Wraps a native project data store behind a managed handle, forwarding every operation to a
 * matching entry point in mte_csharpPINVOKE with the stored pointer as the first argument. Keys
 * are narrowed to int and enums are cast to int on the way in. Native pointers coming back are
 * wrapped in new managed objects created with the ownership flag set to true. Calls that pass a
 * string or wrapper argument then check for an exception the native layer left pending and rethrow
 * it. The wrapper owns the native object until Dispose or the finalizer deletes it, or until
 * swigRelease hands it to the copy constructor at the end of the class.
 */
namespace ixrarix.mte.project {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// One wrapper per native pointer. Call Dispose, or use a using block, to free the native store at
/// a known point; otherwise the finalizer frees it whenever the garbage collector runs. After
/// disposal or release, every method passes a null native pointer.
/// </summary>
public class DataStore : IDisposable {
  /// <summary>
  /// Pairs the native address with this wrapper. Passing a HandleRef to P/Invoke keeps the wrapper
  /// reachable until the call returns, so the finalizer cannot delete the native object in the
  /// middle of a call. It is reset to a zero handle once the wrapper is disposed or released.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True only while this wrapper is responsible for deleting the native object. It is cleared by
  /// swigRelease and by Dispose before the delete, so at most one delete is issued per wrapper.
  /// </summary>
  protected bool swigCMemOwn;

  /// <summary>
  /// Stores the ownership flag before the handle. The pointer is not checked: IntPtr.Zero yields a
  /// wrapper whose Dispose does nothing, and whose methods send a null pointer to native code. The
  /// public constructor at the end of the class calls this with ownership set to true.
  /// </summary>
  internal DataStore(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Lets other wrappers pass a DataStore into native calls without reaching the private field. A
  /// null argument maps to a zero handle, so native code receives a null pointer instead of the
  /// caller hitting a NullReferenceException. Ownership is left unchanged.
  /// </summary>
  internal static HandleRef getCPtr(DataStore obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Transfers native ownership away from obj. It returns the original pointer and leaves obj
  /// detached with a zero handle, so obj's later Dispose or finalizer deletes nothing. The copy
  /// constructor relies on this so that only the new wrapper deletes the native object.
  /// </summary>
  internal static HandleRef swigRelease(DataStore obj) {
    if (obj != null) {
      // A wrapper that never owned its pointer cannot hand ownership on; the throw happens before
      // any state changes, so obj stays usable.
      if (!obj.swigCMemOwn)
        throw new ApplicationException("Cannot release ownership as memory is not owned");
      // Captured before Dispose runs, because Dispose overwrites swigCPtr with a zero handle.
      HandleRef ptr = obj.swigCPtr;
      // Clearing the flag first makes the following Dispose skip the native delete and only detach
      // the handle; without it the pointer being returned would already be freed.
      obj.swigCMemOwn = false;
      // Also suppresses obj's finalizer, since there is nothing left for it to release.
      obj.Dispose();
      return ptr;
    } else {
      // Null input produces a zero handle, which the caller passes to native code as a null
      // pointer.
      return new HandleRef(null, IntPtr.Zero);
    }
  }

  /// <summary>
  /// Runs only when Dispose was never called, because Dispose suppresses finalization. It frees an
  /// owned native object on the finalizer thread at an unpredictable time.
  /// </summary>
  ~DataStore() {
    Dispose(false);
  }

  /// <summary>
  /// Explicit cleanup path. It is safe to call more than once, because the second call finds a zero
  /// handle and does nothing.
  /// </summary>
  public void Dispose() {
    Dispose(true);
    // Called after the native delete, so a finalizer that would only repeat the same no-op is not
    // queued.
    GC.SuppressFinalize(this);
  }

  /// <summary>
  /// The disposing flag does not change the body: explicit and finalizer cleanup run identical
  /// steps. An override should call this base method so the native delete still happens.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    // Serializes concurrent Dispose calls on the same wrapper, so two threads cannot both see a
    // non-zero handle and delete twice.
    lock(this) {
      // A zero handle means the wrapper was already disposed or released, which makes repeat calls
      // no-ops.
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // Cleared before the native delete, so even if the delete throws, a later Dispose will
          // not try to delete again.
          swigCMemOwn = false;
          // Issued only for owned pointers. A borrowed pointer is just detached, leaving its real
          // owner to free it.
          mte_csharpPINVOKE.delete_mte_project_DataStore(swigCPtr);
        }
        // Runs whether or not the wrapper owned the pointer, so any method called afterwards sends
        // a null pointer instead of a freed one.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// Static, so no store instance is needed. The native value is fetched on every read and
  /// converted through long to Key, so the result is the full native value.
  /// </summary>
  public static Key dummy_id {
    get {
      return (Key)(long)mte_csharpPINVOKE.mte_project_DataStore_dummy_id_get();
    } 
  }

  /// <summary>
  /// filename is marshaled as a managed string by the P/Invoke layer. The native bool comes back
  /// first, and the pending check can replace it with an exception.
  /// </summary>
  public bool save_as(string filename) {
    bool ret = mte_csharpPINVOKE.mte_project_DataStore_save_as(swigCPtr, filename);
    // The native layer can record a managed exception, for example for a bad argument, rather than
    // throw across the boundary. This check turns it into a normal throw, so ret is never returned
    // when one is pending. The same line recurs after calls that pass a string or wrapper
    // argument.
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Batch counterpart of create_daily_profile below. Only the vector's native pointer crosses the
  /// boundary, via its getCPtr, and the result is the single bool the native call reports for the
  /// whole batch.
  /// </summary>
  public bool create_daily_profiles(ixrarix.std.DailyProfileVector daily_profiles) {
    bool ret = mte_csharpPINVOKE.mte_project_DataStore_create_daily_profiles(swigCPtr, ixrarix.std.DailyProfileVector.getCPtr(daily_profiles));
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Single-item form. The profile is identified to native code only by its wrapper's native
  /// pointer.
  /// </summary>
  public bool create_daily_profile(ixrarix.mte.profiles.ProfileDaily daily_profile) {
    bool ret = mte_csharpPINVOKE.mte_project_DataStore_create_daily_profile(swigCPtr, ixrarix.mte.profiles.ProfileDaily.getCPtr(daily_profile));
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Looks up by string id and wraps the returned pointer with ownership set to true, so every call
  /// gives the caller a fresh wrapper to dispose. The wrapper is created before the pending check,
  /// so on a throw it is dropped without being returned.
  /// </summary>
  public ixrarix.mte.profiles.ProfileDaily get_daily_profile(string id) {
    ixrarix.mte.profiles.ProfileDaily ret = new ixrarix.mte.profiles.ProfileDaily(mte_csharpPINVOKE.mte_project_DataStore_get_daily_profile(swigCPtr, id), true);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Takes no argument besides the store handle and does no pending check; the native result is
  /// wrapped directly with ownership set to true.
  /// </summary>
  public ixrarix.std.DailyProfileVector get_daily_profiles() {
    ixrarix.std.DailyProfileVector ret = new ixrarix.std.DailyProfileVector(mte_csharpPINVOKE.mte_project_DataStore_get_daily_profiles(swigCPtr), true);
    return ret;
  }

  /// <summary>
  /// Group-profile batch insert. It mirrors create_daily_profiles, but takes a ProfileVector of
  /// profiles.Profile objects rather than daily ones.
  /// </summary>
  public bool create_group_profiles(ixrarix.std.ProfileVector profiles) {
    bool ret = mte_csharpPINVOKE.mte_project_DataStore_create_group_profiles(swigCPtr, ixrarix.std.ProfileVector.getCPtr(profiles));
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool create_group_profile(ixrarix.mte.profiles.Profile profile) {
    bool ret = mte_csharpPINVOKE.mte_project_DataStore_create_group_profile(swigCPtr, ixrarix.mte.profiles.Profile.getCPtr(profile));
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Same lookup pattern as get_daily_profile, but the result is wrapped as profiles.Profile.
  /// </summary>
  public ixrarix.mte.profiles.Profile get_group_profile(string id) {
    ixrarix.mte.profiles.Profile ret = new ixrarix.mte.profiles.Profile(mte_csharpPINVOKE.mte_project_DataStore_get_group_profile(swigCPtr, id), true);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public ixrarix.std.ProfileVector get_group_profiles() {
    ixrarix.std.ProfileVector ret = new ixrarix.std.ProfileVector(mte_csharpPINVOKE.mte_project_DataStore_get_group_profiles(swigCPtr), true);
    return ret;
  }

  /// <summary>
  /// Materials have a batch create, a single create, a list read and a lookup by string id, the
  /// same four-part shape used for profiles and constructions.
  /// </summary>
  public bool create_materials(ixrarix.std.MaterialVector materials) {
    bool ret = mte_csharpPINVOKE.mte_project_DataStore_create_materials(swigCPtr, ixrarix.std.MaterialVector.getCPtr(materials));
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool create_material(ixrarix.mte.cdb.Material material) {
    bool ret = mte_csharpPINVOKE.mte_project_DataStore_create_material(swigCPtr, ixrarix.mte.cdb.Material.getCPtr(material));
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public ixrarix.std.MaterialVector get_materials() {
    ixrarix.std.MaterialVector ret = new ixrarix.std.MaterialVector(mte_csharpPINVOKE.mte_project_DataStore_get_materials(swigCPtr), true);
    return ret;
  }

  /// <summary>
  /// The string id is marshaled and any native failure comes back through the pending check rather
  /// than through the return value.
  /// </summary>
  public ixrarix.mte.cdb.Material get_material(string id) {
    ixrarix.mte.cdb.Material ret = new ixrarix.mte.cdb.Material(mte_csharpPINVOKE.mte_project_DataStore_get_material(swigCPtr, id), true);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool create_constructions(ixrarix.std.ConstructionVector constructions) {
    bool ret = mte_csharpPINVOKE.mte_project_DataStore_create_constructions(swigCPtr, ixrarix.std.ConstructionVector.getCPtr(constructions));
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool create_construction(ixrarix.mte.cdb.Construction construction) {
    bool ret = mte_csharpPINVOKE.mte_project_DataStore_create_construction(swigCPtr, ixrarix.mte.cdb.Construction.getCPtr(construction));
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Overload without a model: it calls the __SWIG_0 native entry. The Key overload below calls
  /// __SWIG_1 with a model id.
  /// </summary>
  public ixrarix.std.ConstructionVector get_constructions() {
    ixrarix.std.ConstructionVector ret = new ixrarix.std.ConstructionVector(mte_csharpPINVOKE.mte_project_DataStore_get_constructions__SWIG_0(swigCPtr), true);
    return ret;
  }

  /// <summary>
  /// The Key is converted to long and then to int. In an unchecked context a value above the int
  /// range wraps; for example 4294967297 becomes 1. Every Key argument in this class follows this
  /// same narrowing, so keys must fit in 32 bits to reach native code intact.
  /// </summary>
  public ixrarix.std.ConstructionVector get_constructions(Key model_id) {
    ixrarix.std.ConstructionVector ret = new ixrarix.std.ConstructionVector(mte_csharpPINVOKE.mte_project_DataStore_get_constructions__SWIG_1(swigCPtr, (int)(long)model_id), true);
    return ret;
  }

  public ixrarix.mte.cdb.Construction get_construction(string id) {
    ixrarix.mte.cdb.Construction ret = new ixrarix.mte.cdb.Construction(mte_csharpPINVOKE.mte_project_DataStore_get_construction(swigCPtr, id), true);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Takes a construction's string id. Together with the two methods below it answers
  /// per-construction queries, returning layers, surfaces and materials as separate owning vectors.
  /// </summary>
  public ixrarix.std.ConstructionLayerVector get_construction_layers(string con_id) {
    ixrarix.std.ConstructionLayerVector ret = new ixrarix.std.ConstructionLayerVector(mte_csharpPINVOKE.mte_project_DataStore_get_construction_layers(swigCPtr, con_id), true);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Same id as get_construction_layers, but the native result is wrapped as a SurfaceVector.
  /// </summary>
  public ixrarix.std.SurfaceVector get_radiance_surfaces(string con_id) {
    ixrarix.std.SurfaceVector ret = new ixrarix.std.SurfaceVector(mte_csharpPINVOKE.mte_project_DataStore_get_radiance_surfaces(swigCPtr, con_id), true);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public ixrarix.std.MaterialVector get_construction_materials(string con_id) {
    ixrarix.std.MaterialVector ret = new ixrarix.std.MaterialVector(mte_csharpPINVOKE.mte_project_DataStore_get_construction_materials(swigCPtr, con_id), true);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Addresses the construction by string id and passes the shading object as its native pointer;
  /// both values go to native code in a single call.
  /// </summary>
  public bool update_external_shading(string construction_id, ixrarix.mte.cdb.ExternalShading external_shading) {
    bool ret = mte_csharpPINVOKE.mte_project_DataStore_update_external_shading(swigCPtr, construction_id, ixrarix.mte.cdb.ExternalShading.getCPtr(external_shading));
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Energy sources: batch and single creation, each reporting one bool.
  /// </summary>
  public bool create_energy_sources(ixrarix.std.SourceVector sources) {
    bool ret = mte_csharpPINVOKE.mte_project_DataStore_create_energy_sources(swigCPtr, ixrarix.std.SourceVector.getCPtr(sources));
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool create_energy_source(ixrarix.mte.fuels.EnergySource source) {
    bool ret = mte_csharpPINVOKE.mte_project_DataStore_create_energy_source(swigCPtr, ixrarix.mte.fuels.EnergySource.getCPtr(source));
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The Fuel enum is cast to int for the native call. The native return is cast straight to Key,
  /// without passing through long as dummy_id does.
  /// </summary>
  public Key create_meter_path(ixrarix.mte.fuels.Fuel fuel, string path) {
    Key ret = (Key)mte_csharpPINVOKE.mte_project_DataStore_create_meter_path(swigCPtr, (int)fuel, path);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Unlike create_meter_path, the path arrives as a UIntVector of numeric elements and a display
  /// name is supplied separately. Both forms return the new meter's Key.
  /// </summary>
  public Key create_meter(ixrarix.mte.fuels.Fuel fuel, string name, ixrarix.std.UIntVector path) {
    Key ret = (Key)mte_csharpPINVOKE.mte_project_DataStore_create_meter(swigCPtr, (int)fuel, name, ixrarix.std.UIntVector.getCPtr(path));
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Lookup counterpart of create_meter: same fuel and UIntVector path, returning a Key instead of
  /// creating one.
  /// </summary>
  public Key get_id_for_meter(ixrarix.mte.fuels.Fuel fuel, ixrarix.std.UIntVector path) {
    Key ret = (Key)mte_csharpPINVOKE.mte_project_DataStore_get_id_for_meter(swigCPtr, (int)fuel, ixrarix.std.UIntVector.getCPtr(path));
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Lookup counterpart of create_meter_path, taking the string form of the path.
  /// </summary>
  public Key get_id_for_meter_path(ixrarix.mte.fuels.Fuel fuel, string path) {
    Key ret = (Key)mte_csharpPINVOKE.mte_project_DataStore_get_id_for_meter_path(swigCPtr, (int)fuel, path);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Region creation takes two strings, nation then region. Swapping them still compiles, because
  /// both parameters are strings.
  /// </summary>
  public Key create_fuel_region(string nation, string region) {
    Key ret = (Key)mte_csharpPINVOKE.mte_project_DataStore_create_fuel_region(swigCPtr, nation, region);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Lookup counterpart of create_fuel_region, with the same nation-then-region argument order.
  /// </summary>
  public Key get_id_for_fuel_region(string nation, string region) {
    Key ret = (Key)mte_csharpPINVOKE.mte_project_DataStore_get_id_for_fuel_region(swigCPtr, nation, region);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The Fuel enum is cast to int; description is the only string passed with it.
  /// </summary>
  public bool update_fuel_name(ixrarix.mte.fuels.Fuel fuel, string description) {
    bool ret = mte_csharpPINVOKE.mte_project_DataStore_update_fuel_name(swigCPtr, (int)fuel, description);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The Key argument is narrowed to int. No pending check follows, and the map comes back wrapped
  /// with ownership set to true.
  /// </summary>
  public ixrarix.std.FuelEmissionsMap get_fuel_emission_factors(Key fuel_nation) {
    ixrarix.std.FuelEmissionsMap ret = new ixrarix.std.FuelEmissionsMap(mte_csharpPINVOKE.mte_project_DataStore_get_fuel_emission_factors(swigCPtr, (int)(long)fuel_nation), true);
    return ret;
  }

  /// <summary>
  /// Write counterpart of get_fuel_emission_factors. The map crosses the boundary as its native
  /// pointer together with the same narrowed key.
  /// </summary>
  public bool set_fuel_emission_factors(Key fuel_nation, ixrarix.std.FuelEmissionsMap emissions) {
    bool ret = mte_csharpPINVOKE.mte_project_DataStore_set_fuel_emission_factors(swigCPtr, (int)(long)fuel_nation, ixrarix.std.FuelEmissionsMap.getCPtr(emissions));
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Sets emission factors for a single Fuel enum value rather than for a fuel_nation key;
  /// reset_fuel_off_template_emissions below takes that same Fuel.
  /// </summary>
  public bool set_fuel_off_template_emissions(ixrarix.mte.fuels.Fuel fuel, ixrarix.mte.fuels.FuelEmissionFactors emissions) {
    bool ret = mte_csharpPINVOKE.mte_project_DataStore_set_fuel_off_template_emissions(swigCPtr, (int)fuel, ixrarix.mte.fuels.FuelEmissionFactors.getCPtr(emissions));
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Passes only the enum, so there is no pending check; the outcome is reported only through the
  /// returned bool.
  /// </summary>
  public bool reset_fuel_off_template_emissions(ixrarix.mte.fuels.Fuel fuel) {
    bool ret = mte_csharpPINVOKE.mte_project_DataStore_reset_fuel_off_template_emissions(swigCPtr, (int)fuel);
    return ret;
  }

  /// <summary>
  /// Returns the sources as a new owning vector on each call.
  /// </summary>
  public ixrarix.std.SourceVector get_energy_sources() {
    ixrarix.std.SourceVector ret = new ixrarix.std.SourceVector(mte_csharpPINVOKE.mte_project_DataStore_get_energy_sources(swigCPtr), true);
    return ret;
  }

  /// <summary>
  /// Meter lookup by the Key that create_meter or create_meter_path returned, narrowed to int.
  /// </summary>
  public ixrarix.mte.fuels.EnergyMeter get_meter(Key meter_id) {
    ixrarix.mte.fuels.EnergyMeter ret = new ixrarix.mte.fuels.EnergyMeter(mte_csharpPINVOKE.mte_project_DataStore_get_meter(swigCPtr, (int)(long)meter_id), true);
    return ret;
  }

  /// <summary>
  /// Selects by fuel alone. The enum is cast to int and the result is wrapped with ownership set to
  /// true.
  /// </summary>
  public ixrarix.mte.fuels.EnergyMeter get_first_meter(ixrarix.mte.fuels.Fuel fuel) {
    ixrarix.mte.fuels.EnergyMeter ret = new ixrarix.mte.fuels.EnergyMeter(mte_csharpPINVOKE.mte_project_DataStore_get_first_meter(swigCPtr, (int)fuel), true);
    return ret;
  }

  /// <summary>
  /// System creation follows the usual pair of a batch vector create and a single-object create.
  /// </summary>
  public bool create_apache_systems(ixrarix.std.ApSysVector systems) {
    bool ret = mte_csharpPINVOKE.mte_project_DataStore_create_apache_systems(swigCPtr, ixrarix.std.ApSysVector.getCPtr(systems));
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool create_apache_system(ixrarix.mte.apsys.ApacheSystem system) {
    bool ret = mte_csharpPINVOKE.mte_project_DataStore_create_apache_system(swigCPtr, ixrarix.mte.apsys.ApacheSystem.getCPtr(system));
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Filtered overload that calls the __SWIG_0 entry with a string id. Because it takes a string it
  /// runs the pending check, which the no-argument overload below does not.
  /// </summary>
  public ixrarix.std.ApSysVector get_apache_systems(string optional_system_id) {
    ixrarix.std.ApSysVector ret = new ixrarix.std.ApSysVector(mte_csharpPINVOKE.mte_project_DataStore_get_apache_systems__SWIG_0(swigCPtr, optional_system_id), true);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Unfiltered overload calling the __SWIG_1 entry. It takes no argument, so no pending check
  /// follows the call.
  /// </summary>
  public ixrarix.std.ApSysVector get_apache_systems() {
    ixrarix.std.ApSysVector ret = new ixrarix.std.ApSysVector(mte_csharpPINVOKE.mte_project_DataStore_get_apache_systems__SWIG_1(swigCPtr), true);
    return ret;
  }

  /// <summary>
  /// Air exchanges and internal gains are created in batch or singly, just like systems; assigning
  /// them to spaces happens later through the assign_* methods.
  /// </summary>
  public bool create_air_exchanges(ixrarix.std.AirExchangeVector airexchanges) {
    bool ret = mte_csharpPINVOKE.mte_project_DataStore_create_air_exchanges(swigCPtr, ixrarix.std.AirExchangeVector.getCPtr(airexchanges));
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool create_air_exchange(ixrarix.mte.thermal.AirExchange airexchange) {
    bool ret = mte_csharpPINVOKE.mte_project_DataStore_create_air_exchange(swigCPtr, ixrarix.mte.thermal.AirExchange.getCPtr(airexchange));
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool create_internal_gains(ixrarix.std.InternalGainVector gains) {
    bool ret = mte_csharpPINVOKE.mte_project_DataStore_create_internal_gains(swigCPtr, ixrarix.std.InternalGainVector.getCPtr(gains));
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool create_internal_gain(ixrarix.mte.thermal.InternalGain gain) {
    bool ret = mte_csharpPINVOKE.mte_project_DataStore_create_internal_gain(swigCPtr, ixrarix.mte.thermal.InternalGain.getCPtr(gain));
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Thermal templates are passed as a SpaceTemplateVector in batch or as a SpaceThermalData
  /// singly; the same SpaceThermalData type is returned by both template and space reads below.
  /// </summary>
  public bool create_thermal_templates(ixrarix.std.SpaceTemplateVector thermaltemplates) {
    bool ret = mte_csharpPINVOKE.mte_project_DataStore_create_thermal_templates(swigCPtr, ixrarix.std.SpaceTemplateVector.getCPtr(thermaltemplates));
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool create_thermal_template(ixrarix.mte.thermal.SpaceThermalData thermaltemplate) {
    bool ret = mte_csharpPINVOKE.mte_project_DataStore_create_thermal_template(swigCPtr, ixrarix.mte.thermal.SpaceThermalData.getCPtr(thermaltemplate));
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public ixrarix.std.SpaceTemplateVector get_thermal_templates() {
    ixrarix.std.SpaceTemplateVector ret = new ixrarix.std.SpaceTemplateVector(mte_csharpPINVOKE.mte_project_DataStore_get_thermal_templates(swigCPtr), true);
    return ret;
  }

  /// <summary>
  /// Template lookup by string id. get_thermal_space_data returns the same type, but looks up by a
  /// space Key.
  /// </summary>
  public ixrarix.mte.thermal.SpaceThermalData get_thermal_template(string template_id) {
    ixrarix.mte.thermal.SpaceThermalData ret = new ixrarix.mte.thermal.SpaceThermalData(mte_csharpPINVOKE.mte_project_DataStore_get_thermal_template(swigCPtr, template_id), true);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Space-level read by Key. It takes no string, so no pending check is done.
  /// </summary>
  public ixrarix.mte.thermal.SpaceThermalData get_thermal_space_data(Key space_id) {
    ixrarix.mte.thermal.SpaceThermalData ret = new ixrarix.mte.thermal.SpaceThermalData(mte_csharpPINVOKE.mte_project_DataStore_get_thermal_space_data(swigCPtr, (int)(long)space_id), true);
    return ret;
  }

  /// <summary>
  /// Space and template overloads of the same query. The space form takes a narrowed Key with no
  /// pending check; the template form takes a string and checks.
  /// </summary>
  public ApacheSystems get_apache_systems_for_space(Key space_id) {
    ApacheSystems ret = new ApacheSystems(mte_csharpPINVOKE.mte_project_DataStore_get_apache_systems_for_space(swigCPtr, (int)(long)space_id), true);
    return ret;
  }

  public ApacheSystems get_apache_systems_for_template(string template_id) {
    ApacheSystems ret = new ApacheSystems(mte_csharpPINVOKE.mte_project_DataStore_get_apache_systems_for_template(swigCPtr, template_id), true);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Needs both the string id and the space Key, narrowed to int, so the same air exchange id can
  /// be read for different spaces.
  /// </summary>
  public ixrarix.mte.thermal.AirExchange get_air_exchange(string id, Key space_id) {
    ixrarix.mte.thermal.AirExchange ret = new ixrarix.mte.thermal.AirExchange(mte_csharpPINVOKE.mte_project_DataStore_get_air_exchange(swigCPtr, id, (int)(long)space_id), true);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns string ids only. get_air_exchange_id_types_for_space below returns an IdType vector
  /// for the same space.
  /// </summary>
  public ixrarix.std.StringVector get_air_exchanges_for_space(Key space_id) {
    ixrarix.std.StringVector ret = new ixrarix.std.StringVector(mte_csharpPINVOKE.mte_project_DataStore_get_air_exchanges_for_space(swigCPtr, (int)(long)space_id), true);
    return ret;
  }

  public ixrarix.std.AirExchangeIdTypeVector get_air_exchange_id_types_for_space(Key space_id) {
    ixrarix.std.AirExchangeIdTypeVector ret = new ixrarix.std.AirExchangeIdTypeVector(mte_csharpPINVOKE.mte_project_DataStore_get_air_exchange_id_types_for_space(swigCPtr, (int)(long)space_id), true);
    return ret;
  }

  /// <summary>
  /// The rate travels as a double with its FlowrateUnits enum cast to int. Callers must pass the
  /// units that value is expressed in, because both are sent in the same call.
  /// </summary>
  public bool update_air_exchange_max_air_change_rate(string ae_id, Key space_id, double value, ixrarix.mte.thermal.FlowrateUnits units) {
    bool ret = mte_csharpPINVOKE.mte_project_DataStore_update_air_exchange_max_air_change_rate(swigCPtr, ae_id, (int)(long)space_id, value, (int)units);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Three positional arguments, two of them Keys: space_id and adj_space_id compile in either
  /// order, so callers must keep them straight.
  /// </summary>
  public bool update_air_exchange_adjacent_space(string ae_id, Key space_id, Key adj_space_id) {
    bool ret = mte_csharpPINVOKE.mte_project_DataStore_update_air_exchange_adjacent_space(swigCPtr, ae_id, (int)(long)space_id, (int)(long)adj_space_id);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Same string-plus-space-Key addressing as get_air_exchange, with the result wrapped as
  /// InternalGain.
  /// </summary>
  public ixrarix.mte.thermal.InternalGain get_internal_gain(string id, Key space_id) {
    ixrarix.mte.thermal.InternalGain ret = new ixrarix.mte.thermal.InternalGain(mte_csharpPINVOKE.mte_project_DataStore_get_internal_gain(swigCPtr, id, (int)(long)space_id), true);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public ixrarix.std.StringVector get_internal_gains_for_space(Key space_id) {
    ixrarix.std.StringVector ret = new ixrarix.std.StringVector(mte_csharpPINVOKE.mte_project_DataStore_get_internal_gains_for_space(swigCPtr, (int)(long)space_id), true);
    return ret;
  }

  /// <summary>
  /// Space-level list of internal gain id types, mirroring get_air_exchange_id_types_for_space.
  /// </summary>
  public ixrarix.std.InternalGainIdTypeVector get_internal_gains_id_types_for_space(Key space_id) {
    ixrarix.std.InternalGainIdTypeVector ret = new ixrarix.std.InternalGainIdTypeVector(mte_csharpPINVOKE.mte_project_DataStore_get_internal_gains_id_types_for_space(swigCPtr, (int)(long)space_id), true);
    return ret;
  }

  /// <summary>
  /// The five doubles are sent positionally as sensible, latent, power_consumption, illuminance,
  /// installed_power_density, followed by units_index unchanged. Swapping any two doubles compiles
  /// silently, so argument order must match exactly.
  /// </summary>
  public bool update_internal_gain_powers(string gain_id, Key space_id, double sensible, double latent, double power_consumption, double illuminance, double installed_power_density, int units_index) {
    bool ret = mte_csharpPINVOKE.mte_project_DataStore_update_internal_gain_powers(swigCPtr, gain_id, (int)(long)space_id, sensible, latent, power_consumption, illuminance, installed_power_density, units_index);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// units_index is passed through as a raw int with no enum conversion, unlike
  /// update_air_exchange_max_air_change_rate.
  /// </summary>
  public bool update_internal_gain_occupancy(string gain_id, Key space_id, double occupancy, int units_index) {
    bool ret = mte_csharpPINVOKE.mte_project_DataStore_update_internal_gain_occupancy(swigCPtr, gain_id, (int)(long)space_id, occupancy, units_index);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The gain is addressed by string id plus space Key, and the meter Key is narrowed the same way
  /// as space_id.
  /// </summary>
  public bool update_internal_gain_meter(string gain_id, Key space_id, Key meter_id) {
    bool ret = mte_csharpPINVOKE.mte_project_DataStore_update_internal_gain_meter(swigCPtr, gain_id, (int)(long)space_id, (int)(long)meter_id);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Links an existing air exchange, by string id, to a space Key. The exchange has to be known to
  /// native code by that id, for example after create_air_exchange.
  /// </summary>
  public bool assign_air_exchange_to_space(string air_exchange_id, Key space_id) {
    bool ret = mte_csharpPINVOKE.mte_project_DataStore_assign_air_exchange_to_space(swigCPtr, air_exchange_id, (int)(long)space_id);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Internal-gain counterpart of assign_air_exchange_to_space, with the same argument shape.
  /// </summary>
  public bool assign_internal_gain_to_space(string gain_id, Key space_id) {
    bool ret = mte_csharpPINVOKE.mte_project_DataStore_assign_internal_gain_to_space(swigCPtr, gain_id, (int)(long)space_id);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The read has no pending check. The set counterpart below passes a map and does check.
  /// </summary>
  public ixrarix.std.IntGainIdStringMap get_default_internal_gains() {
    ixrarix.std.IntGainIdStringMap ret = new ixrarix.std.IntGainIdStringMap(mte_csharpPINVOKE.mte_project_DataStore_get_default_internal_gains(swigCPtr), true);
    return ret;
  }

  public bool set_default_internal_gains(ixrarix.std.IntGainIdStringMap default_internal_gain_ids) {
    bool ret = mte_csharpPINVOKE.mte_project_DataStore_set_default_internal_gains(swigCPtr, ixrarix.std.IntGainIdStringMap.getCPtr(default_internal_gain_ids));
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Air-exchange defaults use the same get/set map pattern as the internal-gain defaults above.
  /// </summary>
  public ixrarix.std.AirExchIdStringMap get_default_air_exchanges() {
    ixrarix.std.AirExchIdStringMap ret = new ixrarix.std.AirExchIdStringMap(mte_csharpPINVOKE.mte_project_DataStore_get_default_air_exchanges(swigCPtr), true);
    return ret;
  }

  public bool set_default_air_exchanges(ixrarix.std.AirExchIdStringMap default_ae_ids) {
    bool ret = mte_csharpPINVOKE.mte_project_DataStore_set_default_air_exchanges(swigCPtr, ixrarix.std.AirExchIdStringMap.getCPtr(default_ae_ids));
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// PV types and panels each have only a batch create here; there is no single-item create for
  /// either.
  /// </summary>
  public bool create_pv_types(ixrarix.std.PvTypeVector types) {
    bool ret = mte_csharpPINVOKE.mte_project_DataStore_create_pv_types(swigCPtr, ixrarix.std.PvTypeVector.getCPtr(types));
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool create_pv_panels(ixrarix.std.PvPanelVector panels) {
    bool ret = mte_csharpPINVOKE.mte_project_DataStore_create_pv_panels(swigCPtr, ixrarix.std.PvPanelVector.getCPtr(panels));
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Reports presence as a bool without building a wrapper, so it can be checked before get_pv_type
  /// to avoid wrapping an absent type.
  /// </summary>
  public bool has_pv_type(string id) {
    bool ret = mte_csharpPINVOKE.mte_project_DataStore_has_pv_type(swigCPtr, id);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Lookup by string id, wrapped with ownership set to true.
  /// </summary>
  public ixrarix.mte.renewables.PVType get_pv_type(string id) {
    ixrarix.mte.renewables.PVType ret = new ixrarix.mte.renewables.PVType(mte_csharpPINVOKE.mte_project_DataStore_get_pv_type(swigCPtr, id), true);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public ixrarix.mte.renewables.PVPanel get_pv_panel(string id) {
    ixrarix.mte.renewables.PVPanel ret = new ixrarix.mte.renewables.PVPanel(mte_csharpPINVOKE.mte_project_DataStore_get_pv_panel(swigCPtr, id), true);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Store-wide overload calling the __SWIG_0 entry. The Key overload below calls __SWIG_1 with a
  /// model id.
  /// </summary>
  public ixrarix.std.PvTypeVector get_pv_types() {
    ixrarix.std.PvTypeVector ret = new ixrarix.std.PvTypeVector(mte_csharpPINVOKE.mte_project_DataStore_get_pv_types__SWIG_0(swigCPtr), true);
    return ret;
  }

  public ixrarix.std.PvTypeVector get_pv_types(Key model_id) {
    ixrarix.std.PvTypeVector ret = new ixrarix.std.PvTypeVector(mte_csharpPINVOKE.mte_project_DataStore_get_pv_types__SWIG_1(swigCPtr, (int)(long)model_id), true);
    return ret;
  }

  /// <summary>
  /// Panels are listed only per model; there is no overload without a model.
  /// </summary>
  public ixrarix.std.PvPanelVector get_pv_panels(Key model_id) {
    ixrarix.std.PvPanelVector ret = new ixrarix.std.PvPanelVector(mte_csharpPINVOKE.mte_project_DataStore_get_pv_panels(swigCPtr, (int)(long)model_id), true);
    return ret;
  }

  /// <summary>
  /// Wind and CHP share a shape: create and update take a wrapper, while get takes a model Key.
  /// Update carries no key of its own, so native code must identify the target from the object
  /// passed in.
  /// </summary>
  public bool create_wind(ixrarix.mte.renewables.Wind wind) {
    bool ret = mte_csharpPINVOKE.mte_project_DataStore_create_wind(swigCPtr, ixrarix.mte.renewables.Wind.getCPtr(wind));
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Keyed by model, so at most one wind object is read per call.
  /// </summary>
  public ixrarix.mte.renewables.Wind get_wind(Key model_id) {
    ixrarix.mte.renewables.Wind ret = new ixrarix.mte.renewables.Wind(mte_csharpPINVOKE.mte_project_DataStore_get_wind(swigCPtr, (int)(long)model_id), true);
    return ret;
  }

  public bool update_wind(ixrarix.mte.renewables.Wind wind) {
    bool ret = mte_csharpPINVOKE.mte_project_DataStore_update_wind(swigCPtr, ixrarix.mte.renewables.Wind.getCPtr(wind));
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool create_chp(ixrarix.mte.renewables.CHP chp) {
    bool ret = mte_csharpPINVOKE.mte_project_DataStore_create_chp(swigCPtr, ixrarix.mte.renewables.CHP.getCPtr(chp));
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Model-keyed read, like get_wind.
  /// </summary>
  public ixrarix.mte.renewables.CHP get_chp(Key model_id) {
    ixrarix.mte.renewables.CHP ret = new ixrarix.mte.renewables.CHP(mte_csharpPINVOKE.mte_project_DataStore_get_chp(swigCPtr, (int)(long)model_id), true);
    return ret;
  }

  public bool update_chp(ixrarix.mte.renewables.CHP chp) {
    bool ret = mte_csharpPINVOKE.mte_project_DataStore_update_chp(swigCPtr, ixrarix.mte.renewables.CHP.getCPtr(chp));
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The model goes in as a wrapper. Its id is not returned here, so it has to be found afterwards
  /// through get_model_ids or get_model_ids_names.
  /// </summary>
  public bool create_model(ixrarix.mte.spatial.Model model) {
    bool ret = mte_csharpPINVOKE.mte_project_DataStore_create_model(swigCPtr, ixrarix.mte.spatial.Model.getCPtr(model));
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Model read by Key. get_model_info further down calls a different native entry with the same
  /// argument and result type.
  /// </summary>
  public ixrarix.mte.spatial.Model get_model(Key id) {
    ixrarix.mte.spatial.Model ret = new ixrarix.mte.spatial.Model(mte_csharpPINVOKE.mte_project_DataStore_get_model(swigCPtr, (int)(long)id), true);
    return ret;
  }

  public ixrarix.std.ModelVector get_models() {
    ixrarix.std.ModelVector ret = new ixrarix.std.ModelVector(mte_csharpPINVOKE.mte_project_DataStore_get_models(swigCPtr), true);
    return ret;
  }

  /// <summary>
  /// Keys alone. get_model_ids_names returns the same models as a key-to-name map.
  /// </summary>
  public ixrarix.std.KeyVector get_model_ids() {
    ixrarix.std.KeyVector ret = new ixrarix.std.KeyVector(mte_csharpPINVOKE.mte_project_DataStore_get_model_ids(swigCPtr), true);
    return ret;
  }

  public ixrarix.std.KeyStringMap get_model_ids_names() {
    ixrarix.std.KeyStringMap ret = new ixrarix.std.KeyStringMap(mte_csharpPINVOKE.mte_project_DataStore_get_model_ids_names(swigCPtr), true);
    return ret;
  }

  /// <summary>
  /// Returns the new model's Key. The source key is narrowed before the call, and clone_name is the
  /// string that triggers the pending check.
  /// </summary>
  public Key clone_model(Key source_model_id, string clone_name) {
    Key ret = (Key)mte_csharpPINVOKE.mte_project_DataStore_clone_model(swigCPtr, (int)(long)source_model_id, clone_name);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Passes only a narrowed Key, so no pending check; the outcome is the returned bool.
  /// </summary>
  public bool delete_model(Key id) {
    bool ret = mte_csharpPINVOKE.mte_project_DataStore_delete_model(swigCPtr, (int)(long)id);
    return ret;
  }

  /// <summary>
  /// Translucent shades come in a single and a batch create, with a read by Key.
  /// </summary>
  public bool create_translucent_shade(ixrarix.mte.spatial.TranslucentShade translucent_shade) {
    bool ret = mte_csharpPINVOKE.mte_project_DataStore_create_translucent_shade(swigCPtr, ixrarix.mte.spatial.TranslucentShade.getCPtr(translucent_shade));
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool create_translucent_shades(ixrarix.std.TranslucentShadeVector translucent_shades) {
    bool ret = mte_csharpPINVOKE.mte_project_DataStore_create_translucent_shades(swigCPtr, ixrarix.std.TranslucentShadeVector.getCPtr(translucent_shades));
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public ixrarix.mte.spatial.TranslucentShade get_translucent_shade(Key id) {
    ixrarix.mte.spatial.TranslucentShade ret = new ixrarix.mte.spatial.TranslucentShade(mte_csharpPINVOKE.mte_project_DataStore_get_translucent_shade(swigCPtr, (int)(long)id), true);
    return ret;
  }

  /// <summary>
  /// Trees, landscapes and spatial PV panels are created against a model Key, unlike the store-wide
  /// creates above, and read back per model.
  /// </summary>
  public bool create_trees(Key model_id, ixrarix.std.TreeVector trees) {
    bool ret = mte_csharpPINVOKE.mte_project_DataStore_create_trees(swigCPtr, (int)(long)model_id, ixrarix.std.TreeVector.getCPtr(trees));
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public ixrarix.std.TreeVector get_trees(Key model_id) {
    ixrarix.std.TreeVector ret = new ixrarix.std.TreeVector(mte_csharpPINVOKE.mte_project_DataStore_get_trees(swigCPtr, (int)(long)model_id), true);
    return ret;
  }

  public bool create_landscapes(Key model_id, ixrarix.std.LandscapeVector landscapes) {
    bool ret = mte_csharpPINVOKE.mte_project_DataStore_create_landscapes(swigCPtr, (int)(long)model_id, ixrarix.std.LandscapeVector.getCPtr(landscapes));
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public ixrarix.std.LandscapeVector get_landscapes(Key model_id) {
    ixrarix.std.LandscapeVector ret = new ixrarix.std.LandscapeVector(mte_csharpPINVOKE.mte_project_DataStore_get_landscapes(swigCPtr, (int)(long)model_id), true);
    return ret;
  }

  public bool create_spatial_pv_panels(Key model_id, ixrarix.std.SpatialPVPanelVector pv_panels) {
    bool ret = mte_csharpPINVOKE.mte_project_DataStore_create_spatial_pv_panels(swigCPtr, (int)(long)model_id, ixrarix.std.SpatialPVPanelVector.getCPtr(pv_panels));
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public ixrarix.std.SpatialPVPanelVector get_spatial_pv_panels(Key model_id) {
    ixrarix.std.SpatialPVPanelVector ret = new ixrarix.std.SpatialPVPanelVector(mte_csharpPINVOKE.mte_project_DataStore_get_spatial_pv_panels(swigCPtr, (int)(long)model_id), true);
    return ret;
  }

  /// <summary>
  /// Same argument and result type as get_model, but it calls a separate native entry.
  /// </summary>
  public ixrarix.mte.spatial.Model get_model_info(Key model_id) {
    ixrarix.mte.spatial.Model ret = new ixrarix.mte.spatial.Model(mte_csharpPINVOKE.mte_project_DataStore_get_model_info(swigCPtr, (int)(long)model_id), true);
    return ret;
  }

  /// <summary>
  /// Returns the raw native bytes as an owning ByteVector; nothing in this class interprets their
  /// layout.
  /// </summary>
  public ixrarix.std.ByteVector get_geometry_data(Key model_id) {
    ixrarix.std.ByteVector ret = new ixrarix.std.ByteVector(mte_csharpPINVOKE.mte_project_DataStore_get_geometry_data(swigCPtr, (int)(long)model_id), true);
    return ret;
  }

  /// <summary>
  /// Per-model building summaries, returned as a new owning vector.
  /// </summary>
  public ixrarix.std.BuildingInfoVector get_buildings_info(Key model_id) {
    ixrarix.std.BuildingInfoVector ret = new ixrarix.std.BuildingInfoVector(mte_csharpPINVOKE.mte_project_DataStore_get_buildings_info(swigCPtr, (int)(long)model_id), true);
    return ret;
  }

  /// <summary>
  /// Pressure coefficients and openings follow the batch, single, list pattern;
  /// get_pressure_coefficients takes no arguments.
  /// </summary>
  public bool create_pressure_coefficients(ixrarix.std.PressureCoefficientsVector pressure_coefficients) {
    bool ret = mte_csharpPINVOKE.mte_project_DataStore_create_pressure_coefficients(swigCPtr, ixrarix.std.PressureCoefficientsVector.getCPtr(pressure_coefficients));
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool create_pressure_coefficient(ixrarix.mte.macroflo.PressureCoefficients pressure_coefficients) {
    bool ret = mte_csharpPINVOKE.mte_project_DataStore_create_pressure_coefficient(swigCPtr, ixrarix.mte.macroflo.PressureCoefficients.getCPtr(pressure_coefficients));
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public ixrarix.std.PressureCoefficientsVector get_pressure_coefficients() {
    ixrarix.std.PressureCoefficientsVector ret = new ixrarix.std.PressureCoefficientsVector(mte_csharpPINVOKE.mte_project_DataStore_get_pressure_coefficients(swigCPtr), true);
    return ret;
  }

  public bool create_macroflo_openings(ixrarix.std.MacrofloOpeningVector macroflo_openings) {
    bool ret = mte_csharpPINVOKE.mte_project_DataStore_create_macroflo_openings(swigCPtr, ixrarix.std.MacrofloOpeningVector.getCPtr(macroflo_openings));
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool create_macroflo_opening(ixrarix.mte.macroflo.MacrofloOpening macroflo_opening) {
    bool ret = mte_csharpPINVOKE.mte_project_DataStore_create_macroflo_opening(swigCPtr, ixrarix.mte.macroflo.MacrofloOpening.getCPtr(macroflo_opening));
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public ixrarix.std.MacrofloOpeningVector get_macroflo_openings() {
    ixrarix.std.MacrofloOpeningVector ret = new ixrarix.std.MacrofloOpeningVector(mte_csharpPINVOKE.mte_project_DataStore_get_macroflo_openings(swigCPtr), true);
    return ret;
  }

  /// <summary>
  /// Opening lookup by string id, with the pending check.
  /// </summary>
  public ixrarix.mte.macroflo.MacrofloOpening get_macroflo_opening(string macroflo_opening_id) {
    ixrarix.mte.macroflo.MacrofloOpening ret = new ixrarix.mte.macroflo.MacrofloOpening(mte_csharpPINVOKE.mte_project_DataStore_get_macroflo_opening(swigCPtr, macroflo_opening_id), true);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Assigns one opening definition, by string id, to every key in the KeyVector in a single native
  /// call.
  /// </summary>
  public bool assign_macroflo_opening(string macroflo_opening_id, ixrarix.std.KeyVector openings) {
    bool ret = mte_csharpPINVOKE.mte_project_DataStore_assign_macroflo_opening(swigCPtr, macroflo_opening_id, ixrarix.std.KeyVector.getCPtr(openings));
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The network goes in as a wrapper and no id comes back. assign_network below needs that
  /// network's Key, which can be found through get_networks.
  /// </summary>
  public bool create_network(ixrarix.mte.hvac.HvacNetwork network) {
    bool ret = mte_csharpPINVOKE.mte_project_DataStore_create_network(swigCPtr, ixrarix.mte.hvac.HvacNetwork.getCPtr(network));
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Two Keys, network first and model second; both are narrowed to int and no pending check
  /// follows.
  /// </summary>
  public bool assign_network(Key network_id, Key model_id) {
    bool ret = mte_csharpPINVOKE.mte_project_DataStore_assign_network(swigCPtr, (int)(long)network_id, (int)(long)model_id);
    return ret;
  }

  public ixrarix.std.NetworksArray get_networks() {
    ixrarix.std.NetworksArray ret = new ixrarix.std.NetworksArray(mte_csharpPINVOKE.mte_project_DataStore_get_networks(swigCPtr), true);
    return ret;
  }

  /// <summary>
  /// Model-filtered counterpart of get_networks.
  /// </summary>
  public ixrarix.std.NetworksArray get_networks_for_model(Key model_id) {
    ixrarix.std.NetworksArray ret = new ixrarix.std.NetworksArray(mte_csharpPINVOKE.mte_project_DataStore_get_networks_for_model(swigCPtr, (int)(long)model_id), true);
    return ret;
  }

  public ixrarix.mte.hvac.HvacNetwork get_network(Key network_id) {
    ixrarix.mte.hvac.HvacNetwork ret = new ixrarix.mte.hvac.HvacNetwork(mte_csharpPINVOKE.mte_project_DataStore_get_network(swigCPtr, (int)(long)network_id), true);
    return ret;
  }

  /// <summary>
  /// Component creators from here down take the owning network's Key first and the component
  /// wrapper second, and report a single bool.
  /// </summary>
  public bool create_junction(Key network_id, ixrarix.mte.hvac.Component junction) {
    bool ret = mte_csharpPINVOKE.mte_project_DataStore_create_junction(swigCPtr, (int)(long)network_id, ixrarix.mte.hvac.Component.getCPtr(junction));
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool create_fan(Key network_id, ixrarix.mte.hvac.Fan fan) {
    bool ret = mte_csharpPINVOKE.mte_project_DataStore_create_fan(swigCPtr, (int)(long)network_id, ixrarix.mte.hvac.Fan.getCPtr(fan));
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Lists by network Key, while get_fan below looks up by fan Key. Both parameters are Keys, so
  /// passing the wrong kind compiles and silently queries something else.
  /// </summary>
  public ixrarix.std.FansArray get_fans(Key network_id) {
    ixrarix.std.FansArray ret = new ixrarix.std.FansArray(mte_csharpPINVOKE.mte_project_DataStore_get_fans(swigCPtr, (int)(long)network_id), true);
    return ret;
  }

  public ixrarix.mte.hvac.Fan get_fan(Key fan_id) {
    ixrarix.mte.hvac.Fan ret = new ixrarix.mte.hvac.Fan(mte_csharpPINVOKE.mte_project_DataStore_get_fan(swigCPtr, (int)(long)fan_id), true);
    return ret;
  }

  public bool create_damper(Key network_id, ixrarix.mte.hvac.Damper damper) {
    bool ret = mte_csharpPINVOKE.mte_project_DataStore_create_damper(swigCPtr, (int)(long)network_id, ixrarix.mte.hvac.Damper.getCPtr(damper));
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public ixrarix.std.DampersArray get_dampers(Key network_id) {
    ixrarix.std.DampersArray ret = new ixrarix.std.DampersArray(mte_csharpPINVOKE.mte_project_DataStore_get_dampers(swigCPtr, (int)(long)network_id), true);
    return ret;
  }

  public ixrarix.mte.hvac.Damper get_damper(Key damper_id) {
    ixrarix.mte.hvac.Damper ret = new ixrarix.mte.hvac.Damper(mte_csharpPINVOKE.mte_project_DataStore_get_damper(swigCPtr, (int)(long)damper_id), true);
    return ret;
  }

  /// <summary>
  /// Inlets and outlets are both created from a plain hvac.Component wrapper; which one is created
  /// is decided only by which method is called.
  /// </summary>
  public bool create_network_inlet(Key network_id, ixrarix.mte.hvac.Component inlet) {
    bool ret = mte_csharpPINVOKE.mte_project_DataStore_create_network_inlet(swigCPtr, (int)(long)network_id, ixrarix.mte.hvac.Component.getCPtr(inlet));
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public ixrarix.std.ComponentsArray get_network_inlets(Key network_id) {
    ixrarix.std.ComponentsArray ret = new ixrarix.std.ComponentsArray(mte_csharpPINVOKE.mte_project_DataStore_get_network_inlets(swigCPtr, (int)(long)network_id), true);
    return ret;
  }

  public bool create_network_outlet(Key network_id, ixrarix.mte.hvac.Component outlet) {
    bool ret = mte_csharpPINVOKE.mte_project_DataStore_create_network_outlet(swigCPtr, (int)(long)network_id, ixrarix.mte.hvac.Component.getCPtr(outlet));
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public ixrarix.std.ComponentsArray get_network_outlets(Key network_id) {
    ixrarix.std.ComponentsArray ret = new ixrarix.std.ComponentsArray(mte_csharpPINVOKE.mte_project_DataStore_get_network_outlets(swigCPtr, (int)(long)network_id), true);
    return ret;
  }

  public bool create_heating_coil(Key network_id, ixrarix.mte.hvac.HeatingCoil heating_coil) {
    bool ret = mte_csharpPINVOKE.mte_project_DataStore_create_heating_coil(swigCPtr, (int)(long)network_id, ixrarix.mte.hvac.HeatingCoil.getCPtr(heating_coil));
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Another list-by-network and get-by-component pair. heating_coil_id must be a component key,
  /// not a network key.
  /// </summary>
  public ixrarix.std.HeatingCoilsArray get_heating_coils(Key network_id) {
    ixrarix.std.HeatingCoilsArray ret = new ixrarix.std.HeatingCoilsArray(mte_csharpPINVOKE.mte_project_DataStore_get_heating_coils(swigCPtr, (int)(long)network_id), true);
    return ret;
  }

  public ixrarix.mte.hvac.HeatingCoil get_heating_coil(Key heating_coil_id) {
    ixrarix.mte.hvac.HeatingCoil ret = new ixrarix.mte.hvac.HeatingCoil(mte_csharpPINVOKE.mte_project_DataStore_get_heating_coil(swigCPtr, (int)(long)heating_coil_id), true);
    return ret;
  }

  public bool create_generic_heat_source(Key network_id, ixrarix.mte.hvac.GenericHeatSource heat_source) {
    bool ret = mte_csharpPINVOKE.mte_project_DataStore_create_generic_heat_source(swigCPtr, (int)(long)network_id, ixrarix.mte.hvac.GenericHeatSource.getCPtr(heat_source));
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool create_hot_water_loop(Key network_id, ixrarix.mte.hvac.HotWaterLoop hot_water_loop) {
    bool ret = mte_csharpPINVOKE.mte_project_DataStore_create_hot_water_loop(swigCPtr, (int)(long)network_id, ixrarix.mte.hvac.HotWaterLoop.getCPtr(hot_water_loop));
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Created per network. Its getter takes network_id and returns a single object rather than an
  /// array.
  /// </summary>
  public bool create_air_to_air_heat_pump_manager(Key network_id, ixrarix.mte.hvac.AirToAirHeatPumpManager air_to_air_heat_pump_manager) {
    bool ret = mte_csharpPINVOKE.mte_project_DataStore_create_air_to_air_heat_pump_manager(swigCPtr, (int)(long)network_id, ixrarix.mte.hvac.AirToAirHeatPumpManager.getCPtr(air_to_air_heat_pump_manager));
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public ixrarix.mte.hvac.AirToAirHeatPumpManager get_air_to_air_heat_pump_manager(Key network_id) {
    ixrarix.mte.hvac.AirToAirHeatPumpManager ret = new ixrarix.mte.hvac.AirToAirHeatPumpManager(mte_csharpPINVOKE.mte_project_DataStore_get_air_to_air_heat_pump_manager(swigCPtr, (int)(long)network_id), true);
    return ret;
  }

  /// <summary>
  /// Takes two Keys, network then heat source, before the boiler. get_boilers below is keyed by
  /// heat_source_id only, so a boiler is found under the heat source it was created with.
  /// </summary>
  public bool create_boiler(Key network_id, Key heat_source_id, ixrarix.mte.hvac.Boiler boiler) {
    bool ret = mte_csharpPINVOKE.mte_project_DataStore_create_boiler(swigCPtr, (int)(long)network_id, (int)(long)heat_source_id, ixrarix.mte.hvac.Boiler.getCPtr(boiler));
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Same argument order as create_boiler, but it calls a separate native entry for EnhancedBoiler.
  /// </summary>
  public bool create_enhanced_boiler(Key network_id, Key heat_source_id, ixrarix.mte.hvac.EnhancedBoiler boiler) {
    bool ret = mte_csharpPINVOKE.mte_project_DataStore_create_enhanced_boiler(swigCPtr, (int)(long)network_id, (int)(long)heat_source_id, ixrarix.mte.hvac.EnhancedBoiler.getCPtr(boiler));
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public ixrarix.std.GenericHeatSourcesArray get_generic_heat_sources(Key network_id) {
    ixrarix.std.GenericHeatSourcesArray ret = new ixrarix.std.GenericHeatSourcesArray(mte_csharpPINVOKE.mte_project_DataStore_get_generic_heat_sources(swigCPtr, (int)(long)network_id), true);
    return ret;
  }

  public ixrarix.std.HotWaterLoopsArray get_hot_water_loops(Key network_id) {
    ixrarix.std.HotWaterLoopsArray ret = new ixrarix.std.HotWaterLoopsArray(mte_csharpPINVOKE.mte_project_DataStore_get_hot_water_loops(swigCPtr, (int)(long)network_id), true);
    return ret;
  }

  /// <summary>
  /// Keyed by network_id even though the two boiler getters below are keyed by heat source.
  /// </summary>
  public ixrarix.std.HeatPumpsArray get_heat_source_heat_pumps(Key network_id) {
    ixrarix.std.HeatPumpsArray ret = new ixrarix.std.HeatPumpsArray(mte_csharpPINVOKE.mte_project_DataStore_get_heat_source_heat_pumps(swigCPtr, (int)(long)network_id), true);
    return ret;
  }

  public ixrarix.std.BoilersArray get_boilers(Key heat_source_id) {
    ixrarix.std.BoilersArray ret = new ixrarix.std.BoilersArray(mte_csharpPINVOKE.mte_project_DataStore_get_boilers(swigCPtr, (int)(long)heat_source_id), true);
    return ret;
  }

  public ixrarix.std.EnhancedBoilersArray get_enhanced_boilers(Key heat_source_id) {
    ixrarix.std.EnhancedBoilersArray ret = new ixrarix.std.EnhancedBoilersArray(mte_csharpPINVOKE.mte_project_DataStore_get_enhanced_boilers(swigCPtr, (int)(long)heat_source_id), true);
    return ret;
  }

  /// <summary>
  /// DHW systems, chilled water loops and DX and unitary cooling systems all follow the
  /// create-with-network-key, list-by-network-key pattern.
  /// </summary>
  public bool create_dhw_system(Key network_id, ixrarix.mte.hvac.DhwSystem dhw_system) {
    bool ret = mte_csharpPINVOKE.mte_project_DataStore_create_dhw_system(swigCPtr, (int)(long)network_id, ixrarix.mte.hvac.DhwSystem.getCPtr(dhw_system));
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public ixrarix.std.DhwSystemsArray get_dhw_systems(Key network_id) {
    ixrarix.std.DhwSystemsArray ret = new ixrarix.std.DhwSystemsArray(mte_csharpPINVOKE.mte_project_DataStore_get_dhw_systems(swigCPtr, (int)(long)network_id), true);
    return ret;
  }

  public bool create_chilled_water_loop(Key network_id, ixrarix.mte.hvac.ChilledWaterLoop chilled_water_loop) {
    bool ret = mte_csharpPINVOKE.mte_project_DataStore_create_chilled_water_loop(swigCPtr, (int)(long)network_id, ixrarix.mte.hvac.ChilledWaterLoop.getCPtr(chilled_water_loop));
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public ixrarix.std.ChilledWaterLoopsArray get_chilled_water_loops(Key network_id) {
    ixrarix.std.ChilledWaterLoopsArray ret = new ixrarix.std.ChilledWaterLoopsArray(mte_csharpPINVOKE.mte_project_DataStore_get_chilled_water_loops(swigCPtr, (int)(long)network_id), true);
    return ret;
  }

  public bool create_dx_cooling_system(Key network_id, ixrarix.mte.hvac.DxCoolingSystem dx_cooling_system) {
    bool ret = mte_csharpPINVOKE.mte_project_DataStore_create_dx_cooling_system(swigCPtr, (int)(long)network_id, ixrarix.mte.hvac.DxCoolingSystem.getCPtr(dx_cooling_system));
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public ixrarix.std.DxCoolingSystemsArray get_dx_cooling_systems(Key network_id) {
    ixrarix.std.DxCoolingSystemsArray ret = new ixrarix.std.DxCoolingSystemsArray(mte_csharpPINVOKE.mte_project_DataStore_get_dx_cooling_systems(swigCPtr, (int)(long)network_id), true);
    return ret;
  }

  public bool create_unitary_cooling_system(Key network_id, ixrarix.mte.hvac.UnitaryCoolingSystem unitary_cooling_system) {
    bool ret = mte_csharpPINVOKE.mte_project_DataStore_create_unitary_cooling_system(swigCPtr, (int)(long)network_id, ixrarix.mte.hvac.UnitaryCoolingSystem.getCPtr(unitary_cooling_system));
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public ixrarix.std.UnitaryCoolingSystemsArray get_unitary_cooling_systems(Key network_id) {
    ixrarix.std.UnitaryCoolingSystemsArray ret = new ixrarix.std.UnitaryCoolingSystemsArray(mte_csharpPINVOKE.mte_project_DataStore_get_unitary_cooling_systems(swigCPtr, (int)(long)network_id), true);
    return ret;
  }

  public bool create_cooling_coil(Key network_id, ixrarix.mte.hvac.CoolingCoil cooling_coil) {
    bool ret = mte_csharpPINVOKE.mte_project_DataStore_create_cooling_coil(swigCPtr, (int)(long)network_id, ixrarix.mte.hvac.CoolingCoil.getCPtr(cooling_coil));
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Advanced coils have their own create, get and list calls. A key from
  /// create_advanced_cooling_coil should be read with get_advanced_cooling_coil, not
  /// get_cooling_coil.
  /// </summary>
  public bool create_advanced_cooling_coil(Key network_id, ixrarix.mte.hvac.AdvancedCoolingCoil cooling_coil) {
    bool ret = mte_csharpPINVOKE.mte_project_DataStore_create_advanced_cooling_coil(swigCPtr, (int)(long)network_id, ixrarix.mte.hvac.AdvancedCoolingCoil.getCPtr(cooling_coil));
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public ixrarix.mte.hvac.CoolingCoil get_cooling_coil(Key cooling_coil_id) {
    ixrarix.mte.hvac.CoolingCoil ret = new ixrarix.mte.hvac.CoolingCoil(mte_csharpPINVOKE.mte_project_DataStore_get_cooling_coil(swigCPtr, (int)(long)cooling_coil_id), true);
    return ret;
  }

  public ixrarix.std.CoolingCoilsArray get_cooling_coils(Key network_id) {
    ixrarix.std.CoolingCoilsArray ret = new ixrarix.std.CoolingCoilsArray(mte_csharpPINVOKE.mte_project_DataStore_get_cooling_coils(swigCPtr, (int)(long)network_id), true);
    return ret;
  }

  public ixrarix.mte.hvac.AdvancedCoolingCoil get_advanced_cooling_coil(Key cooling_coil_id) {
    ixrarix.mte.hvac.AdvancedCoolingCoil ret = new ixrarix.mte.hvac.AdvancedCoolingCoil(mte_csharpPINVOKE.mte_project_DataStore_get_advanced_cooling_coil(swigCPtr, (int)(long)cooling_coil_id), true);
    return ret;
  }

  public ixrarix.std.AdvancedCoolingCoilsArray get_advanced_cooling_coils(Key network_id) {
    ixrarix.std.AdvancedCoolingCoilsArray ret = new ixrarix.std.AdvancedCoolingCoilsArray(mte_csharpPINVOKE.mte_project_DataStore_get_advanced_cooling_coils(swigCPtr, (int)(long)network_id), true);
    return ret;
  }

  public bool create_generic_cooling_source(Key network_id, ixrarix.mte.hvac.GenericCoolingSource cooling_source) {
    bool ret = mte_csharpPINVOKE.mte_project_DataStore_create_generic_cooling_source(swigCPtr, (int)(long)network_id, ixrarix.mte.hvac.GenericCoolingSource.getCPtr(cooling_source));
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public ixrarix.std.GenericCoolingSourcesArray get_generic_cooling_sources(Key network_id) {
    ixrarix.std.GenericCoolingSourcesArray ret = new ixrarix.std.GenericCoolingSourcesArray(mte_csharpPINVOKE.mte_project_DataStore_get_generic_cooling_sources(swigCPtr, (int)(long)network_id), true);
    return ret;
  }

  /// <summary>
  /// Created by network; the list getter below is get_cooling_equipments.
  /// </summary>
  public bool create_cooling_equipment(Key network_id, ixrarix.mte.hvac.CoolingEquipment cooling_equipment) {
    bool ret = mte_csharpPINVOKE.mte_project_DataStore_create_cooling_equipment(swigCPtr, (int)(long)network_id, ixrarix.mte.hvac.CoolingEquipment.getCPtr(cooling_equipment));
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public ixrarix.std.CoolingEquipmentArray get_cooling_equipments(Key network_id) {
    ixrarix.std.CoolingEquipmentArray ret = new ixrarix.std.CoolingEquipmentArray(mte_csharpPINVOKE.mte_project_DataStore_get_cooling_equipments(swigCPtr, (int)(long)network_id), true);
    return ret;
  }

  /// <summary>
  /// The category enum is cast to int alongside the narrowed key, so existence is checked within
  /// that category.
  /// </summary>
  public bool component_exists(Key component_id, ixrarix.mte.hvac.ComponentCategory component_category) {
    bool ret = mte_csharpPINVOKE.mte_project_DataStore_component_exists(swigCPtr, (int)(long)component_id, (int)component_category);
    return ret;
  }

  /// <summary>
  /// A multiplex is created from a plain Component, like junctions, inlets and outlets.
  /// get_multiplex_id below finds its Key again by import string within a network.
  /// </summary>
  public bool create_multiplex(Key network_id, ixrarix.mte.hvac.Component multiplex) {
    bool ret = mte_csharpPINVOKE.mte_project_DataStore_create_multiplex(swigCPtr, (int)(long)network_id, ixrarix.mte.hvac.Component.getCPtr(multiplex));
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Maps an import string to a Key inside one network. The string argument triggers the pending
  /// check.
  /// </summary>
  public Key get_multiplex_id(Key network_id, string import_id) {
    Key ret = (Key)mte_csharpPINVOKE.mte_project_DataStore_get_multiplex_id(swigCPtr, (int)(long)network_id, import_id);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool create_prototype_system(Key network_id, ixrarix.mte.hvac.PrototypeSystem prototype_system) {
    bool ret = mte_csharpPINVOKE.mte_project_DataStore_create_prototype_system(swigCPtr, (int)(long)network_id, ixrarix.mte.hvac.PrototypeSystem.getCPtr(prototype_system));
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Same import-string-to-Key lookup as get_multiplex_id, for prototype systems.
  /// </summary>
  public Key get_prototype_system_id(Key network_id, string import_id) {
    Key ret = (Key)mte_csharpPINVOKE.mte_project_DataStore_get_prototype_system_id(swigCPtr, (int)(long)network_id, import_id);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public ixrarix.mte.hvac.PrototypeSystem get_prototype_system(Key prototype_system_id) {
    ixrarix.mte.hvac.PrototypeSystem ret = new ixrarix.mte.hvac.PrototypeSystem(mte_csharpPINVOKE.mte_project_DataStore_get_prototype_system(swigCPtr, (int)(long)prototype_system_id), true);
    return ret;
  }

  public ixrarix.std.PrototypeSystemsArray get_prototype_systems(Key network_id) {
    ixrarix.std.PrototypeSystemsArray ret = new ixrarix.std.PrototypeSystemsArray(mte_csharpPINVOKE.mte_project_DataStore_get_prototype_systems(swigCPtr, (int)(long)network_id), true);
    return ret;
  }

  /// <summary>
  /// Multiplex inlets and outlets use their own wrapper types, unlike network inlets and outlets,
  /// which use Component.
  /// </summary>
  public bool create_multiplex_inlet(Key network_id, ixrarix.mte.hvac.MultiplexInlet inlet) {
    bool ret = mte_csharpPINVOKE.mte_project_DataStore_create_multiplex_inlet(swigCPtr, (int)(long)network_id, ixrarix.mte.hvac.MultiplexInlet.getCPtr(inlet));
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool create_multiplex_outlet(Key network_id, ixrarix.mte.hvac.MultiplexOutlet outlet) {
    bool ret = mte_csharpPINVOKE.mte_project_DataStore_create_multiplex_outlet(swigCPtr, (int)(long)network_id, ixrarix.mte.hvac.MultiplexOutlet.getCPtr(outlet));
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Generic component read, returned as ComponentEx whatever the component category.
  /// </summary>
  public ixrarix.mte.hvac.ComponentEx get_component(Key component_id) {
    ixrarix.mte.hvac.ComponentEx ret = new ixrarix.mte.hvac.ComponentEx(mte_csharpPINVOKE.mte_project_DataStore_get_component(swigCPtr, (int)(long)component_id), true);
    return ret;
  }

  public ixrarix.std.ComponentExArray get_components(Key network_id) {
    ixrarix.std.ComponentExArray ret = new ixrarix.std.ComponentExArray(mte_csharpPINVOKE.mte_project_DataStore_get_components(swigCPtr, (int)(long)network_id), true);
    return ret;
  }

  /// <summary>
  /// The same network contents as get_components, wrapped as a KeyToComponentExMap.
  /// </summary>
  public ixrarix.std.KeyToComponentExMap get_components_map(Key network_id) {
    ixrarix.std.KeyToComponentExMap ret = new ixrarix.std.KeyToComponentExMap(mte_csharpPINVOKE.mte_project_DataStore_get_components_map(swigCPtr, (int)(long)network_id), true);
    return ret;
  }

  /// <summary>
  /// The result is a KeyToKeyVectorMap; each map key is associated with a vector of Keys.
  /// </summary>
  public ixrarix.std.KeyToKeyVectorMap get_multiplex_components(Key network_id) {
    ixrarix.std.KeyToKeyVectorMap ret = new ixrarix.std.KeyToKeyVectorMap(mte_csharpPINVOKE.mte_project_DataStore_get_multiplex_components(swigCPtr, (int)(long)network_id), true);
    return ret;
  }

  public bool create_radiator(Key network_id, ixrarix.mte.hvac.Radiator radiator) {
    bool ret = mte_csharpPINVOKE.mte_project_DataStore_create_radiator(swigCPtr, (int)(long)network_id, ixrarix.mte.hvac.Radiator.getCPtr(radiator));
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public ixrarix.std.RadiatorsArray get_radiators(Key network_id) {
    ixrarix.std.RadiatorsArray ret = new ixrarix.std.RadiatorsArray(mte_csharpPINVOKE.mte_project_DataStore_get_radiators(swigCPtr, (int)(long)network_id), true);
    return ret;
  }

  /// <summary>
  /// Returns the same FansArray type as get_fans, but from a separate native entry.
  /// </summary>
  public ixrarix.std.FansArray get_recirculation_fans(Key network_id) {
    ixrarix.std.FansArray ret = new ixrarix.std.FansArray(mte_csharpPINVOKE.mte_project_DataStore_get_recirculation_fans(swigCPtr, (int)(long)network_id), true);
    return ret;
  }

  public bool create_timeswitch(Key network_id, ixrarix.mte.hvac.Timeswitch timeswitch) {
    bool ret = mte_csharpPINVOKE.mte_project_DataStore_create_timeswitch(swigCPtr, (int)(long)network_id, ixrarix.mte.hvac.Timeswitch.getCPtr(timeswitch));
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public ixrarix.std.TimeswitchesArray get_timeswitches(Key network_id) {
    ixrarix.std.TimeswitchesArray ret = new ixrarix.std.TimeswitchesArray(mte_csharpPINVOKE.mte_project_DataStore_get_timeswitches(swigCPtr, (int)(long)network_id), true);
    return ret;
  }

  public bool create_controller_with_sensor(Key network_id, ixrarix.mte.hvac.ControllerWithSensor controller) {
    bool ret = mte_csharpPINVOKE.mte_project_DataStore_create_controller_with_sensor(swigCPtr, (int)(long)network_id, ixrarix.mte.hvac.ControllerWithSensor.getCPtr(controller));
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public ixrarix.std.ControllerWithSensorsArray get_controller_with_sensors(Key network_id) {
    ixrarix.std.ControllerWithSensorsArray ret = new ixrarix.std.ControllerWithSensorsArray(mte_csharpPINVOKE.mte_project_DataStore_get_controller_with_sensors(swigCPtr, (int)(long)network_id), true);
    return ret;
  }

  public bool create_room(Key network_id, ixrarix.mte.hvac.Room room) {
    bool ret = mte_csharpPINVOKE.mte_project_DataStore_create_room(swigCPtr, (int)(long)network_id, ixrarix.mte.hvac.Room.getCPtr(room));
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public ixrarix.std.RoomsArray get_rooms(Key network_id) {
    ixrarix.std.RoomsArray ret = new ixrarix.std.RoomsArray(mte_csharpPINVOKE.mte_project_DataStore_get_rooms(swigCPtr, (int)(long)network_id), true);
    return ret;
  }

  public bool create_zone(Key network_id, ixrarix.mte.hvac.Zone zone) {
    bool ret = mte_csharpPINVOKE.mte_project_DataStore_create_zone(swigCPtr, (int)(long)network_id, ixrarix.mte.hvac.Zone.getCPtr(zone));
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public ixrarix.std.ZonesArray get_zones(Key network_id) {
    ixrarix.std.ZonesArray ret = new ixrarix.std.ZonesArray(mte_csharpPINVOKE.mte_project_DataStore_get_zones(swigCPtr, (int)(long)network_id), true);
    return ret;
  }

  /// <summary>
  /// get_zone returns the object, while get_zone_type below returns only its type.
  /// </summary>
  public ixrarix.mte.hvac.Zone get_zone(Key zone_id) {
    ixrarix.mte.hvac.Zone ret = new ixrarix.mte.hvac.Zone(mte_csharpPINVOKE.mte_project_DataStore_get_zone(swigCPtr, (int)(long)zone_id), true);
    return ret;
  }

  /// <summary>
  /// The native int is cast straight to the HvacZoneType enum. C# allows this cast for any int, so
  /// a value with no named member still comes back as that number.
  /// </summary>
  public ixrarix.mte.hvac.HvacZoneType get_zone_type(Key zone_id) {
    ixrarix.mte.hvac.HvacZoneType ret = (ixrarix.mte.hvac.HvacZoneType)mte_csharpPINVOKE.mte_project_DataStore_get_zone_type(swigCPtr, (int)(long)zone_id);
    return ret;
  }

  /// <summary>
  /// Keyed by zone, not by network. get_rooms_in_zone reads the rooms back for that zone.
  /// </summary>
  public bool create_zone_room(Key zone_id, ixrarix.mte.hvac.ZoneRoom zone_room) {
    bool ret = mte_csharpPINVOKE.mte_project_DataStore_create_zone_room(swigCPtr, (int)(long)zone_id, ixrarix.mte.hvac.ZoneRoom.getCPtr(zone_room));
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public ixrarix.std.RoomExArray get_rooms_in_zone(Key zone_id) {
    ixrarix.std.RoomExArray ret = new ixrarix.std.RoomExArray(mte_csharpPINVOKE.mte_project_DataStore_get_rooms_in_zone(swigCPtr, (int)(long)zone_id), true);
    return ret;
  }

  /// <summary>
  /// Takes a spatial room Key, so it bridges the spatial model to the HVAC zone data.
  /// </summary>
  public ixrarix.mte.hvac.DhwZone get_dhw_zone_component_for_spatial_room(Key spatial_room_id) {
    ixrarix.mte.hvac.DhwZone ret = new ixrarix.mte.hvac.DhwZone(mte_csharpPINVOKE.mte_project_DataStore_get_dhw_zone_component_for_spatial_room(swigCPtr, (int)(long)spatial_room_id), true);
    return ret;
  }

  /// <summary>
  /// Connections go in as a wrapper with no key argument, or in bulk as a map.
  /// </summary>
  public bool create_connection(ixrarix.mte.hvac.Connection connection) {
    bool ret = mte_csharpPINVOKE.mte_project_DataStore_create_connection(swigCPtr, ixrarix.mte.hvac.Connection.getCPtr(connection));
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool create_connections(ixrarix.std.LongIntToConnectionMap connections) {
    bool ret = mte_csharpPINVOKE.mte_project_DataStore_create_connections(swigCPtr, ixrarix.std.LongIntToConnectionMap.getCPtr(connections));
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public ixrarix.std.ConnectionsArray get_connections(Key network_id) {
    ixrarix.std.ConnectionsArray ret = new ixrarix.std.ConnectionsArray(mte_csharpPINVOKE.mte_project_DataStore_get_connections(swigCPtr, (int)(long)network_id), true);
    return ret;
  }

  /// <summary>
  /// All connections of one component, returned as a ComponentConnections object.
  /// </summary>
  public ixrarix.mte.hvac.ComponentConnections get_component_connections(Key component_id) {
    ixrarix.mte.hvac.ComponentConnections ret = new ixrarix.mte.hvac.ComponentConnections(mte_csharpPINVOKE.mte_project_DataStore_get_component_connections(swigCPtr, (int)(long)component_id), true);
    return ret;
  }

  /// <summary>
  /// Finds the Key linking two components. The pair is passed positionally, and no pending check
  /// follows.
  /// </summary>
  public Key get_connection(Key component1_id, Key component2_id) {
    Key ret = (Key)mte_csharpPINVOKE.mte_project_DataStore_get_connection(swigCPtr, (int)(long)component1_id, (int)(long)component2_id);
    return ret;
  }

  /// <summary>
  /// Component locations are supplied as a KeyToComponentLocationMap.
  /// </summary>
  public bool add_component_locations(ixrarix.std.KeyToComponentLocationMap locations) {
    bool ret = mte_csharpPINVOKE.mte_project_DataStore_add_component_locations(swigCPtr, ixrarix.std.KeyToComponentLocationMap.getCPtr(locations));
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Takes one component Key and returns a LongIntToKeyMap.
  /// </summary>
  public ixrarix.std.LongIntToKeyMap get_equivalent_components(Key component_id) {
    ixrarix.std.LongIntToKeyMap ret = new ixrarix.std.LongIntToKeyMap(mte_csharpPINVOKE.mte_project_DataStore_get_equivalent_components(swigCPtr, (int)(long)component_id), true);
    return ret;
  }

  /// <summary>
  /// Store-wide query with no arguments; it returns a KeySet.
  /// </summary>
  public ixrarix.std.KeySet single_layer_multiplexes() {
    ixrarix.std.KeySet ret = new ixrarix.std.KeySet(mte_csharpPINVOKE.mte_project_DataStore_single_layer_multiplexes(swigCPtr), true);
    return ret;
  }

  public ixrarix.std.SingleLayerMultiplexBoundaryInfoArray get_single_layer_multiplex_boundary_info(Key network_id) {
    ixrarix.std.SingleLayerMultiplexBoundaryInfoArray ret = new ixrarix.std.SingleLayerMultiplexBoundaryInfoArray(mte_csharpPINVOKE.mte_project_DataStore_get_single_layer_multiplex_boundary_info(swigCPtr, (int)(long)network_id), true);
    return ret;
  }

  /// <summary>
  /// Narrowed network Key only; no pending check, so the outcome is the returned bool.
  /// </summary>
  public bool check_network_integrity(Key network_id) {
    bool ret = mte_csharpPINVOKE.mte_project_DataStore_check_network_integrity(swigCPtr, (int)(long)network_id);
    return ret;
  }

  /// <summary>
  /// Location is stored from a wrapper, while get_location reads it back by model Key.
  /// </summary>
  public bool create_location(Location location) {
    bool ret = mte_csharpPINVOKE.mte_project_DataStore_create_location(swigCPtr, Location.getCPtr(location));
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Location get_location(Key model_id) {
    Location ret = new Location(mte_csharpPINVOKE.mte_project_DataStore_get_location(swigCPtr, (int)(long)model_id), true);
    return ret;
  }

  /// <summary>
  /// Variable names come back as a StringVector; each name can then be passed to
  /// get_variable_details.
  /// </summary>
  public ixrarix.std.StringVector get_variables() {
    ixrarix.std.StringVector ret = new ixrarix.std.StringVector(mte_csharpPINVOKE.mte_project_DataStore_get_variables(swigCPtr), true);
    return ret;
  }

  public ixrarix.mte.scenarios.VariableDetails get_variable_details(string variable_name) {
    ixrarix.mte.scenarios.VariableDetails ret = new ixrarix.mte.scenarios.VariableDetails(mte_csharpPINVOKE.mte_project_DataStore_get_variable_details(swigCPtr, variable_name), true);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The scenario methods below share one shape: a target identifier plus a RuleVector. Space and
  /// model targets are Keys; system, construction, MacroFlo and profile targets are strings.
  /// </summary>
  public bool apply_space_scenario(Key space_id, ixrarix.std.RuleVector rules) {
    bool ret = mte_csharpPINVOKE.mte_project_DataStore_apply_space_scenario(swigCPtr, (int)(long)space_id, ixrarix.std.RuleVector.getCPtr(rules));
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool apply_apache_system_scenario(string system_id, ixrarix.std.RuleVector rules) {
    bool ret = mte_csharpPINVOKE.mte_project_DataStore_apply_apache_system_scenario(swigCPtr, system_id, ixrarix.std.RuleVector.getCPtr(rules));
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool apply_construction_scenario(string construction_id, ixrarix.std.RuleVector rules) {
    bool ret = mte_csharpPINVOKE.mte_project_DataStore_apply_construction_scenario(swigCPtr, construction_id, ixrarix.std.RuleVector.getCPtr(rules));
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool apply_macroflo_scenario(string macroflo_id, ixrarix.std.RuleVector rules) {
    bool ret = mte_csharpPINVOKE.mte_project_DataStore_apply_macroflo_scenario(swigCPtr, macroflo_id, ixrarix.std.RuleVector.getCPtr(rules));
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool apply_profile_scenario(string profile_id, ixrarix.std.RuleVector rules) {
    bool ret = mte_csharpPINVOKE.mte_project_DataStore_apply_profile_scenario(swigCPtr, profile_id, ixrarix.std.RuleVector.getCPtr(rules));
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool apply_model_scenario(Key model_id, ixrarix.std.RuleVector rules) {
    bool ret = mte_csharpPINVOKE.mte_project_DataStore_apply_model_scenario(swigCPtr, (int)(long)model_id, ixrarix.std.RuleVector.getCPtr(rules));
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Master template records are added and queried by name and guid. The has_* checks can test the
  /// pair, the name alone or the guid alone.
  /// </summary>
  public bool create_master_template_record(string name, string guid) {
    bool ret = mte_csharpPINVOKE.mte_project_DataStore_create_master_template_record(swigCPtr, name, guid);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool has_master_template_record(string name, string guid) {
    bool ret = mte_csharpPINVOKE.mte_project_DataStore_has_master_template_record(swigCPtr, name, guid);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool has_master_template_with_name(string name) {
    bool ret = mte_csharpPINVOKE.mte_project_DataStore_has_master_template_with_name(swigCPtr, name);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool has_master_template_with_guid(string guid) {
    bool ret = mte_csharpPINVOKE.mte_project_DataStore_has_master_template_with_guid(swigCPtr, guid);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public ixrarix.std.MasterRecordVector get_master_template_records() {
    ixrarix.std.MasterRecordVector ret = new ixrarix.std.MasterRecordVector(mte_csharpPINVOKE.mte_project_DataStore_get_master_template_records(swigCPtr), true);
    return ret;
  }

  /// <summary>
  /// Static and free of state. The IdType is cast to int and the native string is returned
  /// directly.
  /// </summary>
  public static string id_type_to_string(IdType id_type) {
    string ret = mte_csharpPINVOKE.mte_project_DataStore_id_type_to_string((int)id_type);
    return ret;
  }

  /// <summary>
  /// The remap methods below all take an IdType cast to int, and most also take a context string
  /// alongside the original or remapped id.
  /// </summary>
  public ixrarix.std.RemappedIdVector get_remapped_ids(string context, IdType id_type) {
    ixrarix.std.RemappedIdVector ret = new ixrarix.std.RemappedIdVector(mte_csharpPINVOKE.mte_project_DataStore_get_remapped_ids(swigCPtr, context, (int)id_type), true);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Numeric Key from the type alone, with no context or pending check.
  /// </summary>
  public Key generate_id(IdType id_type) {
    Key ret = (Key)mte_csharpPINVOKE.mte_project_DataStore_generate_id(swigCPtr, (int)id_type);
    return ret;
  }

  /// <summary>
  /// Overload with context and original id that calls the __SWIG_0 entry. The type-only overload
  /// below calls __SWIG_1 and skips the pending check.
  /// </summary>
  public string create_unique_id(IdType id_type, string context, string original_id) {
    string ret = mte_csharpPINVOKE.mte_project_DataStore_create_unique_id__SWIG_0(swigCPtr, (int)id_type, context, original_id);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string create_unique_id(IdType id_type) {
    string ret = mte_csharpPINVOKE.mte_project_DataStore_create_unique_id__SWIG_1(swigCPtr, (int)id_type);
    return ret;
  }

  /// <summary>
  /// Alias and map creation take the same four arguments in the same order: type, context, original
  /// id, remapped id.
  /// </summary>
  public bool create_id_alias(IdType id_type, string context, string original_id, string remapped_id) {
    bool ret = mte_csharpPINVOKE.mte_project_DataStore_create_id_alias(swigCPtr, (int)id_type, context, original_id, remapped_id);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool create_id_map(IdType id_type, string context, string original_id, string remapped_id) {
    bool ret = mte_csharpPINVOKE.mte_project_DataStore_create_id_map(swigCPtr, (int)id_type, context, original_id, remapped_id);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns a StringBoolPair, string first. has_original_id below returns BoolStringPair, bool
  /// first, so the pair members sit in opposite order between these two calls.
  /// </summary>
  public ixrarix.std.StringBoolPair get_remapped_id(IdType id_type, string context, string original_id) {
    ixrarix.std.StringBoolPair ret = new ixrarix.std.StringBoolPair(mte_csharpPINVOKE.mte_project_DataStore_get_remapped_id(swigCPtr, (int)id_type, context, original_id), true);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public ixrarix.std.BoolStringPair has_original_id(IdType id_type, string context, string original_id) {
    ixrarix.std.BoolStringPair ret = new ixrarix.std.BoolStringPair(mte_csharpPINVOKE.mte_project_DataStore_has_original_id(swigCPtr, (int)id_type, context, original_id), true);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Reverse lookup with a type filter through the __SWIG_0 entry. The next overload, __SWIG_1,
  /// takes the remapped id alone.
  /// </summary>
  public ixrarix.std.StringBoolPair get_original_id(string remapped_id, IdType id_type) {
    ixrarix.std.StringBoolPair ret = new ixrarix.std.StringBoolPair(mte_csharpPINVOKE.mte_project_DataStore_get_original_id__SWIG_0(swigCPtr, remapped_id, (int)id_type), true);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public ixrarix.std.StringBoolPair get_original_id(string remapped_id) {
    ixrarix.std.StringBoolPair ret = new ixrarix.std.StringBoolPair(mte_csharpPINVOKE.mte_project_DataStore_get_original_id__SWIG_1(swigCPtr, remapped_id), true);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Tests one specific remapped-to-original pairing and returns a bool instead of a pair.
  /// </summary>
  public bool was_original_id(string remapped_id, string original_id) {
    bool ret = mte_csharpPINVOKE.mte_project_DataStore_was_original_id(swigCPtr, remapped_id, original_id);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Defaults are keyed by context; the overloads below add a subtype string. Reads must use the
  /// same key form as the write that stored them.
  /// </summary>
  public bool create_defaults(string context, DefaultAssignments values) {
    bool ret = mte_csharpPINVOKE.mte_project_DataStore_create_defaults__SWIG_0(swigCPtr, context, DefaultAssignments.getCPtr(values));
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public DefaultAssignments get_defaults(string context) {
    DefaultAssignments ret = new DefaultAssignments(mte_csharpPINVOKE.mte_project_DataStore_get_defaults__SWIG_0(swigCPtr, context), true);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool create_defaults(string context, string subtype, DefaultAssignments values) {
    bool ret = mte_csharpPINVOKE.mte_project_DataStore_create_defaults__SWIG_1(swigCPtr, context, subtype, DefaultAssignments.getCPtr(values));
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public DefaultAssignments get_defaults(string context, string subtype) {
    DefaultAssignments ret = new DefaultAssignments(mte_csharpPINVOKE.mte_project_DataStore_get_defaults__SWIG_1(swigCPtr, context, subtype), true);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Fallback constructions are written and read as a whole FallBackUvalueAssignments object.
  /// </summary>
  public bool create_uvalue_fallback_constructions(ixrarix.std.FallBackUvalueAssignments values) {
    bool ret = mte_csharpPINVOKE.mte_project_DataStore_create_uvalue_fallback_constructions(swigCPtr, ixrarix.std.FallBackUvalueAssignments.getCPtr(values));
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public ixrarix.std.FallBackUvalueAssignments get_uvalue_fallback_constructions() {
    ixrarix.std.FallBackUvalueAssignments ret = new ixrarix.std.FallBackUvalueAssignments(mte_csharpPINVOKE.mte_project_DataStore_get_uvalue_fallback_constructions(swigCPtr), true);
    return ret;
  }

  /// <summary>
  /// Five criteria, with construction_year as a uint and the rest as strings. The three keyword
  /// strings are positional, so their order must match the parameter list.
  /// </summary>
  public ixrarix.std.StringVector get_ashrae_baseline_construction(string climate_zone, uint construction_year, string building_scheme, string construction_type_keyword, string construction_assembly_keyword) {
    ixrarix.std.StringVector ret = new ixrarix.std.StringVector(mte_csharpPINVOKE.mte_project_DataStore_get_ashrae_baseline_construction(swigCPtr, climate_zone, construction_year, building_scheme, construction_type_keyword, construction_assembly_keyword), true);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Each settings block has a set that takes a wrapper and runs the pending check, and a get that
  /// returns a new owning copy with no check.
  /// </summary>
  public bool set_project_settings(ProjectSettings project_settings) {
    bool ret = mte_csharpPINVOKE.mte_project_DataStore_set_project_settings(swigCPtr, ProjectSettings.getCPtr(project_settings));
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public ProjectSettings get_project_settings() {
    ProjectSettings ret = new ProjectSettings(mte_csharpPINVOKE.mte_project_DataStore_get_project_settings(swigCPtr), true);
    return ret;
  }

  public bool set_sim_options(SimOptions options) {
    bool ret = mte_csharpPINVOKE.mte_project_DataStore_set_sim_options(swigCPtr, SimOptions.getCPtr(options));
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public SimOptions get_sim_options() {
    SimOptions ret = new SimOptions(mte_csharpPINVOKE.mte_project_DataStore_get_sim_options(swigCPtr), true);
    return ret;
  }

  public bool set_suncast_options(ixrarix.mte.suncast.SunCastOptions options) {
    bool ret = mte_csharpPINVOKE.mte_project_DataStore_set_suncast_options(swigCPtr, ixrarix.mte.suncast.SunCastOptions.getCPtr(options));
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public ixrarix.mte.suncast.SunCastOptions get_suncast_options() {
    ixrarix.mte.suncast.SunCastOptions ret = new ixrarix.mte.suncast.SunCastOptions(mte_csharpPINVOKE.mte_project_DataStore_get_suncast_options(swigCPtr), true);
    return ret;
  }

  public bool set_solar_analysis_options(SolarAnalysisOptions options) {
    bool ret = mte_csharpPINVOKE.mte_project_DataStore_set_solar_analysis_options(swigCPtr, SolarAnalysisOptions.getCPtr(options));
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public SolarAnalysisOptions get_solar_analysis_options() {
    SolarAnalysisOptions ret = new SolarAnalysisOptions(mte_csharpPINVOKE.mte_project_DataStore_get_solar_analysis_options(swigCPtr), true);
    return ret;
  }

  /// <summary>
  /// Reverse lookup from a system string id to the Keys of the spaces using it.
  /// </summary>
  public ixrarix.std.KeyVector spaces_using_apache_system(string system_id) {
    ixrarix.std.KeyVector ret = new ixrarix.std.KeyVector(mte_csharpPINVOKE.mte_project_DataStore_spaces_using_apache_system(swigCPtr, system_id), true);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Overload with an explicit int compression level through the __SWIG_0 entry. The next overload,
  /// __SWIG_1, omits the level and leaves the choice to native code.
  /// </summary>
  public Key insert_file(EmbeddedFileRecord details, int compression_level) {
    Key ret = (Key)mte_csharpPINVOKE.mte_project_DataStore_insert_file__SWIG_0(swigCPtr, EmbeddedFileRecord.getCPtr(details), compression_level);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Key insert_file(EmbeddedFileRecord details) {
    Key ret = (Key)mte_csharpPINVOKE.mte_project_DataStore_insert_file__SWIG_1(swigCPtr, EmbeddedFileRecord.getCPtr(details));
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Filename-to-Key lookup. The result can be passed to get_file.
  /// </summary>
  public Key find_file(string filename) {
    Key ret = (Key)mte_csharpPINVOKE.mte_project_DataStore_find_file(swigCPtr, filename);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public EmbeddedFileRecord get_file(Key id) {
    EmbeddedFileRecord ret = new EmbeddedFileRecord(mte_csharpPINVOKE.mte_project_DataStore_get_file(swigCPtr, (int)(long)id), true);
    return ret;
  }

  /// <summary>
  /// Misc energy entries are inserted per model as a vector and read back with the same model Key.
  /// </summary>
  public bool insert_misc_energy(Key model_id, ixrarix.std.MiscEnergyVector energies) {
    bool ret = mte_csharpPINVOKE.mte_project_DataStore_insert_misc_energy(swigCPtr, (int)(long)model_id, ixrarix.std.MiscEnergyVector.getCPtr(energies));
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public ixrarix.std.MiscEnergyVector get_misc_energy(Key model_id) {
    ixrarix.std.MiscEnergyVector ret = new ixrarix.std.MiscEnergyVector(mte_csharpPINVOKE.mte_project_DataStore_get_misc_energy(swigCPtr, (int)(long)model_id), true);
    return ret;
  }

  /// <summary>
  /// These status calls pass only the handle and return native values directly, with no pending
  /// check.
  /// </summary>
  public bool is_valid() {
    bool ret = mte_csharpPINVOKE.mte_project_DataStore_is_valid(swigCPtr);
    return ret;
  }

  public void reset_error() {
    mte_csharpPINVOKE.mte_project_DataStore_reset_error(swigCPtr);
  }

  public string get_error() {
    string ret = mte_csharpPINVOKE.mte_project_DataStore_get_error(swigCPtr);
    return ret;
  }

  /// <summary>
  /// One call returns the error text in place of get_error followed by reset_error.
  /// </summary>
  public string get_and_clear_error() {
    string ret = mte_csharpPINVOKE.mte_project_DataStore_get_and_clear_error(swigCPtr);
    return ret;
  }

  public bool was_upgraded() {
    bool ret = mte_csharpPINVOKE.mte_project_DataStore_was_upgraded(swigCPtr);
    return ret;
  }

  public bool is_temporary() {
    bool ret = mte_csharpPINVOKE.mte_project_DataStore_is_temporary(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Takes ownership from ds: swigRelease detaches ds before the native constructor runs, and the
  /// new wrapper owns the result. ds must own its pointer or ApplicationException is thrown first;
  /// a null ds sends a null pointer to native code.
  /// </summary>
  public DataStore(DataStore ds) : this(mte_csharpPINVOKE.new_mte_project_DataStore(DataStore.swigRelease(ds)), true) {
    // By this point ds is already detached, so if this throws, ds cannot be used again either.
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
  }

}

}
