/*
 * Wraps native summary records as disposable managed classes: a per-space summary with nested
 * comfort and opening-count records, a per-surface summary, and a timezone record. Each property
 * get and set is forwarded to a matching static call on mte_csharpPINVOKE. Every wrapper holds a
 * HandleRef to its native pointer plus an ownership flag. Objects made by the public constructors
 * own their native memory, while objects returned from property getters are non-owning views.
 * Dispose, the finalizer and swigRelease all go through one locked Dispose(bool) per class, so
 * owned memory is deleted at most once.
 */
using System;
using System.Runtime.InteropServices;
namespace ixrarix.mte {
/// <summary>
/// Managed view of one native space summary: scalar identifiers and areas, gains, nested comfort
/// and opening records, and several native map containers, all read and written in place on the
/// native object.
/// </summary>
public class SpaceSummary : IDisposable {
  /// <summary>
  /// Pairs this wrapper with the native pointer so the wrapper stays reachable for the length of
  /// each native call; it becomes a zero handle once disposed.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True only when this wrapper must delete the native object; getters elsewhere create wrappers
  /// with false so those never free memory they merely point into.
  /// </summary>
  protected bool swigCMemOwn;

  /// <summary>
  /// Takes an existing native pointer; cMemoryOwn decides whether Dispose or the finalizer will
  /// later call the native delete.
  /// </summary>
  internal SpaceSummary(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Used when passing a wrapper into a native call; a null argument becomes a zero handle rather
  /// than throwing.
  /// </summary>
  internal static HandleRef getCPtr(SpaceSummary obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Hands ownership of the native object to the caller. It returns the original handle while
  /// leaving this wrapper disposed and unable to delete it.
  /// </summary>
  internal static HandleRef swigRelease(SpaceSummary obj) {
    if (obj != null) {
      // Releasing a non-owning view would let two parties believe they may free the same memory,
      // so it is refused.
      if (!obj.swigCMemOwn)
        throw new ApplicationException("Cannot release ownership as memory is not owned");
      HandleRef ptr = obj.swigCPtr;
      // Clearing the flag before Dispose makes Dispose skip the native delete yet still zero the
      // handle. The returned ptr therefore keeps pointing at live memory.
      obj.swigCMemOwn = false;
      obj.Dispose();
      return ptr;
    } else {
      return new HandleRef(null, IntPtr.Zero);
    }
  }

  /// <summary>
  /// Runs only if Dispose was never called; it frees owned native memory when the wrapper is
  /// collected.
  /// </summary>
  ~SpaceSummary() {
    Dispose(false);
  }

  /// <summary>
  /// Suppressing finalization after the explicit dispose avoids a second, redundant pass through
  /// Dispose(false).
  /// </summary>
  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  /// <summary>
  /// The lock plus the zero-handle check make this idempotent and serialised: a second call, or a
  /// finalizer racing an explicit Dispose, finds a zero handle and does nothing. The disposing
  /// argument is not consulted.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // The flag is cleared before the delete so a re-entrant or later call cannot delete the
          // same pointer twice.
          swigCMemOwn = false;
          mte_csharpPINVOKE.delete_mte_SpaceSummary(swigCPtr);
        }
        // The handle is zeroed even for non-owning wrappers, so any property access after disposal
        // passes a zero pointer to the native side.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// The Key enum crosses the native boundary as its int value and is cast back on read; numeric
  /// accessors like this one do no pending-exception check.
  /// </summary>
  public Key mte_id {
    set {
      mte_csharpPINVOKE.mte_SpaceSummary_mte_id_set(swigCPtr, (int)value);
    } 
    get {
      return (Key)mte_csharpPINVOKE.mte_SpaceSummary_mte_id_get(swigCPtr);
    } 
  }

  /// <summary>
  /// String accessors marshal through the native layer and then check SWIGPendingException. An
  /// error recorded natively during the call is rethrown here as a managed exception instead of
  /// being lost.
  /// </summary>
  public string import_id {
    set {
      mte_csharpPINVOKE.mte_SpaceSummary_import_id_set(swigCPtr, value);
      // The check must follow the native call immediately so the stored exception is not left
      // pending for an unrelated later call.
      if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      string ret = mte_csharpPINVOKE.mte_SpaceSummary_import_id_get(swigCPtr);
      if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public string apache_results_id {
    set {
      mte_csharpPINVOKE.mte_SpaceSummary_apache_results_id_set(swigCPtr, value);
      if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      string ret = mte_csharpPINVOKE.mte_SpaceSummary_apache_results_id_get(swigCPtr);
      if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public string name {
    set {
      mte_csharpPINVOKE.mte_SpaceSummary_name_set(swigCPtr, value);
      if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      string ret = mte_csharpPINVOKE.mte_SpaceSummary_name_get(swigCPtr);
      if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public Key building_id {
    set {
      mte_csharpPINVOKE.mte_SpaceSummary_building_id_set(swigCPtr, (int)value);
    } 
    get {
      return (Key)mte_csharpPINVOKE.mte_SpaceSummary_building_id_get(swigCPtr);
    } 
  }

  public string building_guid {
    set {
      mte_csharpPINVOKE.mte_SpaceSummary_building_guid_set(swigCPtr, value);
      if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      string ret = mte_csharpPINVOKE.mte_SpaceSummary_building_guid_get(swigCPtr);
      if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public string apache_system_id {
    set {
      mte_csharpPINVOKE.mte_SpaceSummary_apache_system_id_set(swigCPtr, value);
      if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      string ret = mte_csharpPINVOKE.mte_SpaceSummary_apache_system_id_get(swigCPtr);
      if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public string apache_dhwsystem_id {
    set {
      mte_csharpPINVOKE.mte_SpaceSummary_apache_dhwsystem_id_set(swigCPtr, value);
      if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      string ret = mte_csharpPINVOKE.mte_SpaceSummary_apache_dhwsystem_id_get(swigCPtr);
      if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public string apache_auxsystem_id {
    set {
      mte_csharpPINVOKE.mte_SpaceSummary_apache_auxsystem_id_set(swigCPtr, value);
      if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      string ret = mte_csharpPINVOKE.mte_SpaceSummary_apache_auxsystem_id_get(swigCPtr);
      if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public string thermal_template {
    set {
      mte_csharpPINVOKE.mte_SpaceSummary_thermal_template_set(swigCPtr, value);
      if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      string ret = mte_csharpPINVOKE.mte_SpaceSummary_thermal_template_get(swigCPtr);
      if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// The space type enum is passed as int, so any int the native side stores comes back as a
  /// SpaceType value even if it matches no named member.
  /// </summary>
  public ixrarix.mte.spatial.SpaceType space_type {
    set {
      mte_csharpPINVOKE.mte_SpaceSummary_space_type_set(swigCPtr, (int)value);
    } 
    get {
      return (ixrarix.mte.spatial.SpaceType)mte_csharpPINVOKE.mte_SpaceSummary_space_type_get(swigCPtr);
    } 
  }

  /// <summary>
  /// Double-valued accessors from here on are direct native reads and writes with no conversion or
  /// validation, so negative or NaN values pass through unchanged.
  /// </summary>
  public double volume {
    set {
      mte_csharpPINVOKE.mte_SpaceSummary_volume_set(swigCPtr, value);
    } 
    get {
      return mte_csharpPINVOKE.mte_SpaceSummary_volume_get(swigCPtr);
    } 
  }

  public double floor_area {
    set {
      mte_csharpPINVOKE.mte_SpaceSummary_floor_area_set(swigCPtr, value);
    } 
    get {
      return mte_csharpPINVOKE.mte_SpaceSummary_floor_area_get(swigCPtr);
    } 
  }

  public double facade_area {
    set {
      mte_csharpPINVOKE.mte_SpaceSummary_facade_area_set(swigCPtr, value);
    } 
    get {
      return mte_csharpPINVOKE.mte_SpaceSummary_facade_area_get(swigCPtr);
    } 
  }

  public double int_floor_area {
    set {
      mte_csharpPINVOKE.mte_SpaceSummary_int_floor_area_set(swigCPtr, value);
    } 
    get {
      return mte_csharpPINVOKE.mte_SpaceSummary_int_floor_area_get(swigCPtr);
    } 
  }

  public double ext_floor_area {
    set {
      mte_csharpPINVOKE.mte_SpaceSummary_ext_floor_area_set(swigCPtr, value);
    } 
    get {
      return mte_csharpPINVOKE.mte_SpaceSummary_ext_floor_area_get(swigCPtr);
    } 
  }

  public double int_ceiling_area {
    set {
      mte_csharpPINVOKE.mte_SpaceSummary_int_ceiling_area_set(swigCPtr, value);
    } 
    get {
      return mte_csharpPINVOKE.mte_SpaceSummary_int_ceiling_area_get(swigCPtr);
    } 
  }

  public double ext_roof_area {
    set {
      mte_csharpPINVOKE.mte_SpaceSummary_ext_roof_area_set(swigCPtr, value);
    } 
    get {
      return mte_csharpPINVOKE.mte_SpaceSummary_ext_roof_area_get(swigCPtr);
    } 
  }

  public double ext_wall_area {
    set {
      mte_csharpPINVOKE.mte_SpaceSummary_ext_wall_area_set(swigCPtr, value);
    } 
    get {
      return mte_csharpPINVOKE.mte_SpaceSummary_ext_wall_area_get(swigCPtr);
    } 
  }

  public double ext_wall_opening_area {
    set {
      mte_csharpPINVOKE.mte_SpaceSummary_ext_wall_opening_area_set(swigCPtr, value);
    } 
    get {
      return mte_csharpPINVOKE.mte_SpaceSummary_ext_wall_opening_area_get(swigCPtr);
    } 
  }

  public double int_wall_area {
    set {
      mte_csharpPINVOKE.mte_SpaceSummary_int_wall_area_set(swigCPtr, value);
    } 
    get {
      return mte_csharpPINVOKE.mte_SpaceSummary_int_wall_area_get(swigCPtr);
    } 
  }

  public double int_wall_opening_area {
    set {
      mte_csharpPINVOKE.mte_SpaceSummary_int_wall_opening_area_set(swigCPtr, value);
    } 
    get {
      return mte_csharpPINVOKE.mte_SpaceSummary_int_wall_opening_area_get(swigCPtr);
    } 
  }

  public double hole_area {
    set {
      mte_csharpPINVOKE.mte_SpaceSummary_hole_area_set(swigCPtr, value);
    } 
    get {
      return mte_csharpPINVOKE.mte_SpaceSummary_hole_area_get(swigCPtr);
    } 
  }

  public double occupancy {
    set {
      mte_csharpPINVOKE.mte_SpaceSummary_occupancy_set(swigCPtr, value);
    } 
    get {
      return mte_csharpPINVOKE.mte_SpaceSummary_occupancy_get(swigCPtr);
    } 
  }

  /// <summary>
  /// Heat gain values are stored separately as sensible and latent parts per source; no total is
  /// computed here.
  /// </summary>
  public double occupancy_gain_sensible_watts {
    set {
      mte_csharpPINVOKE.mte_SpaceSummary_occupancy_gain_sensible_watts_set(swigCPtr, value);
    } 
    get {
      return mte_csharpPINVOKE.mte_SpaceSummary_occupancy_gain_sensible_watts_get(swigCPtr);
    } 
  }

  public double occupancy_gain_latent_watts {
    set {
      mte_csharpPINVOKE.mte_SpaceSummary_occupancy_gain_latent_watts_set(swigCPtr, value);
    } 
    get {
      return mte_csharpPINVOKE.mte_SpaceSummary_occupancy_gain_latent_watts_get(swigCPtr);
    } 
  }

  public double lighting_gain_sensible_watts {
    set {
      mte_csharpPINVOKE.mte_SpaceSummary_lighting_gain_sensible_watts_set(swigCPtr, value);
    } 
    get {
      return mte_csharpPINVOKE.mte_SpaceSummary_lighting_gain_sensible_watts_get(swigCPtr);
    } 
  }

  public double misc_gain_sensible_watts {
    set {
      mte_csharpPINVOKE.mte_SpaceSummary_misc_gain_sensible_watts_set(swigCPtr, value);
    } 
    get {
      return mte_csharpPINVOKE.mte_SpaceSummary_misc_gain_sensible_watts_get(swigCPtr);
    } 
  }

  public double misc_gain_latent_watts {
    set {
      mte_csharpPINVOKE.mte_SpaceSummary_misc_gain_latent_watts_set(swigCPtr, value);
    } 
    get {
      return mte_csharpPINVOKE.mte_SpaceSummary_misc_gain_latent_watts_get(swigCPtr);
    } 
  }

  /// <summary>
  /// The setter passes the value's handle into the native setter; a null value becomes a zero
  /// handle, and what the native side does with it is outside this wrapper.
  /// </summary>
  public ComfortParameters comfort_parameters {
    set {
      mte_csharpPINVOKE.mte_SpaceSummary_comfort_parameters_set(swigCPtr, ComfortParameters.getCPtr(value));
    } 
    get {
      IntPtr cPtr = mte_csharpPINVOKE.mte_SpaceSummary_comfort_parameters_get(swigCPtr);
      // Each read builds a fresh non-owning wrapper around the pointer returned natively. Two
      // reads yield two distinct managed objects over the same memory, and disposing either one
      // deletes nothing.
      return (cPtr == IntPtr.Zero) ? null : new ComfortParameters(cPtr, false);
    } 
  }

  /// <summary>
  /// Interior and exterior openings are two separate native OpeningCounts records with the same
  /// shape; writing one does not affect the other.
  /// </summary>
  public OpeningCounts int_openings {
    set {
      mte_csharpPINVOKE.mte_SpaceSummary_int_openings_set(swigCPtr, OpeningCounts.getCPtr(value));
    } 
    get {
      IntPtr cPtr = mte_csharpPINVOKE.mte_SpaceSummary_int_openings_get(swigCPtr);
      return (cPtr == IntPtr.Zero) ? null : new OpeningCounts(cPtr, false);
    } 
  }

  public OpeningCounts ext_openings {
    set {
      mte_csharpPINVOKE.mte_SpaceSummary_ext_openings_set(swigCPtr, OpeningCounts.getCPtr(value));
    } 
    get {
      IntPtr cPtr = mte_csharpPINVOKE.mte_SpaceSummary_ext_openings_get(swigCPtr);
      return (cPtr == IntPtr.Zero) ? null : new OpeningCounts(cPtr, false);
    } 
  }

  /// <summary>
  /// Map properties follow the same pattern as the nested records: reads return non-owning
  /// wrappers, so changes made through the returned map act on the space's own native map.
  /// </summary>
  public ixrarix.std.StringDoubleMap facet_area {
    set {
      mte_csharpPINVOKE.mte_SpaceSummary_facet_area_set(swigCPtr, ixrarix.std.StringDoubleMap.getCPtr(value));
    } 
    get {
      IntPtr cPtr = mte_csharpPINVOKE.mte_SpaceSummary_facet_area_get(swigCPtr);
      return (cPtr == IntPtr.Zero) ? null : new ixrarix.std.StringDoubleMap(cPtr, false);
    } 
  }

  public ixrarix.std.StringIntMap facet_counts {
    set {
      mte_csharpPINVOKE.mte_SpaceSummary_facet_counts_set(swigCPtr, ixrarix.std.StringIntMap.getCPtr(value));
    } 
    get {
      IntPtr cPtr = mte_csharpPINVOKE.mte_SpaceSummary_facet_counts_get(swigCPtr);
      return (cPtr == IntPtr.Zero) ? null : new ixrarix.std.StringIntMap(cPtr, false);
    } 
  }

  public ixrarix.std.SurfaceSummaryMap surfaces {
    set {
      mte_csharpPINVOKE.mte_SpaceSummary_surfaces_set(swigCPtr, ixrarix.std.SurfaceSummaryMap.getCPtr(value));
    } 
    get {
      IntPtr cPtr = mte_csharpPINVOKE.mte_SpaceSummary_surfaces_get(swigCPtr);
      return (cPtr == IntPtr.Zero) ? null : new ixrarix.std.SurfaceSummaryMap(cPtr, false);
    } 
  }

  /// <summary>
  /// The value type here is a map from string to a set, wrapped as StringSetMap; like the other
  /// maps it is not copied on read.
  /// </summary>
  public ixrarix.std.StringSetMap cdb_constructions {
    set {
      mte_csharpPINVOKE.mte_SpaceSummary_cdb_constructions_set(swigCPtr, ixrarix.std.StringSetMap.getCPtr(value));
    } 
    get {
      IntPtr cPtr = mte_csharpPINVOKE.mte_SpaceSummary_cdb_constructions_get(swigCPtr);
      return (cPtr == IntPtr.Zero) ? null : new ixrarix.std.StringSetMap(cPtr, false);
    } 
  }

  /// <summary>
  /// The public constructor allocates a new native object and owns it, so this instance must be
  /// disposed or finalized to free it.
  /// </summary>
  public SpaceSummary() : this(mte_csharpPINVOKE.new_mte_SpaceSummary(), true) {
  }

  /// <summary>
  /// Nested wrapper for the native comfort settings of a space, with the same ownership and dispose
  /// rules as SpaceSummary.
  /// </summary>
  public class ComfortParameters : IDisposable {
    private HandleRef swigCPtr;
    protected bool swigCMemOwn;

    internal ComfortParameters(IntPtr cPtr, bool cMemoryOwn) {
      swigCMemOwn = cMemoryOwn;
      swigCPtr = new HandleRef(this, cPtr);
    }

    /// <summary>
    /// Used by SpaceSummary.comfort_parameters' setter to obtain the native pointer, with null
    /// mapped to a zero handle.
    /// </summary>
    internal static HandleRef getCPtr(ComfortParameters obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    /// <summary>
    /// Same transfer-of-ownership rule as SpaceSummary.swigRelease: it throws for non-owning
    /// wrappers and otherwise returns the live handle after disarming this wrapper.
    /// </summary>
    internal static HandleRef swigRelease(ComfortParameters obj) {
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

    ~ComfortParameters() {
      Dispose(false);
    }

    public void Dispose() {
      Dispose(true);
      GC.SuppressFinalize(this);
    }

    /// <summary>
    /// Deletes through the nested type's own native delete function; instances obtained from
    /// SpaceSummary.comfort_parameters never reach that call because they are non-owning.
    /// </summary>
    protected virtual void Dispose(bool disposing) {
      lock(this) {
        if (swigCPtr.Handle != IntPtr.Zero) {
          if (swigCMemOwn) {
            swigCMemOwn = false;
            mte_csharpPINVOKE.delete_mte_SpaceSummary_ComfortParameters(swigCPtr);
          }
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
      }
    }

    /// <summary>
    /// Four plain double fields (clo_min, clo_max, metabolic_rate, nominal_air_speed) with no range
    /// or ordering check between clo_min and clo_max.
    /// </summary>
    public double clo_min {
      set {
        mte_csharpPINVOKE.mte_SpaceSummary_ComfortParameters_clo_min_set(swigCPtr, value);
      } 
      get {
        return mte_csharpPINVOKE.mte_SpaceSummary_ComfortParameters_clo_min_get(swigCPtr);
      } 
    }

    public double clo_max {
      set {
        mte_csharpPINVOKE.mte_SpaceSummary_ComfortParameters_clo_max_set(swigCPtr, value);
      } 
      get {
        return mte_csharpPINVOKE.mte_SpaceSummary_ComfortParameters_clo_max_get(swigCPtr);
      } 
    }

    public double metabolic_rate {
      set {
        mte_csharpPINVOKE.mte_SpaceSummary_ComfortParameters_metabolic_rate_set(swigCPtr, value);
      } 
      get {
        return mte_csharpPINVOKE.mte_SpaceSummary_ComfortParameters_metabolic_rate_get(swigCPtr);
      } 
    }

    public double nominal_air_speed {
      set {
        mte_csharpPINVOKE.mte_SpaceSummary_ComfortParameters_nominal_air_speed_set(swigCPtr, value);
      } 
      get {
        return mte_csharpPINVOKE.mte_SpaceSummary_ComfortParameters_nominal_air_speed_get(swigCPtr);
      } 
    }

    /// <summary>
    /// A standalone instance owns its native memory; assigning it to
    /// SpaceSummary.comfort_parameters passes only its handle, and this instance still owns and
    /// later deletes its own native object.
    /// </summary>
    public ComfortParameters() : this(mte_csharpPINVOKE.new_mte_SpaceSummary_ComfortParameters(), true) {
    }

  }

  /// <summary>
  /// Nested wrapper for counts and areas of doors, windows and holes, used for both int_openings
  /// and ext_openings of a space.
  /// </summary>
  public class OpeningCounts : IDisposable {
    private HandleRef swigCPtr;
    protected bool swigCMemOwn;

    internal OpeningCounts(IntPtr cPtr, bool cMemoryOwn) {
      swigCMemOwn = cMemoryOwn;
      swigCPtr = new HandleRef(this, cPtr);
    }

    internal static HandleRef getCPtr(OpeningCounts obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    internal static HandleRef swigRelease(OpeningCounts obj) {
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

    ~OpeningCounts() {
      Dispose(false);
    }

    public void Dispose() {
      Dispose(true);
      GC.SuppressFinalize(this);
    }

    /// <summary>
    /// Same locked, idempotent dispose as the other wrappers, calling the OpeningCounts native
    /// delete only when owned.
    /// </summary>
    protected virtual void Dispose(bool disposing) {
      lock(this) {
        if (swigCPtr.Handle != IntPtr.Zero) {
          if (swigCMemOwn) {
            swigCMemOwn = false;
            mte_csharpPINVOKE.delete_mte_SpaceSummary_OpeningCounts(swigCPtr);
          }
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
      }
    }

    /// <summary>
    /// Counts are int and areas are double, each stored independently; nothing here keeps a count
    /// and its matching area consistent.
    /// </summary>
    public int num_doors {
      set {
        mte_csharpPINVOKE.mte_SpaceSummary_OpeningCounts_num_doors_set(swigCPtr, value);
      } 
      get {
        return mte_csharpPINVOKE.mte_SpaceSummary_OpeningCounts_num_doors_get(swigCPtr);
      } 
    }

    public int num_windows {
      set {
        mte_csharpPINVOKE.mte_SpaceSummary_OpeningCounts_num_windows_set(swigCPtr, value);
      } 
      get {
        return mte_csharpPINVOKE.mte_SpaceSummary_OpeningCounts_num_windows_get(swigCPtr);
      } 
    }

    public int num_holes {
      set {
        mte_csharpPINVOKE.mte_SpaceSummary_OpeningCounts_num_holes_set(swigCPtr, value);
      } 
      get {
        return mte_csharpPINVOKE.mte_SpaceSummary_OpeningCounts_num_holes_get(swigCPtr);
      } 
    }

    public double area_doors {
      set {
        mte_csharpPINVOKE.mte_SpaceSummary_OpeningCounts_area_doors_set(swigCPtr, value);
      } 
      get {
        return mte_csharpPINVOKE.mte_SpaceSummary_OpeningCounts_area_doors_get(swigCPtr);
      } 
    }

    public double area_windows {
      set {
        mte_csharpPINVOKE.mte_SpaceSummary_OpeningCounts_area_windows_set(swigCPtr, value);
      } 
      get {
        return mte_csharpPINVOKE.mte_SpaceSummary_OpeningCounts_area_windows_get(swigCPtr);
      } 
    }

    public double area_holes {
      set {
        mte_csharpPINVOKE.mte_SpaceSummary_OpeningCounts_area_holes_set(swigCPtr, value);
      } 
      get {
        return mte_csharpPINVOKE.mte_SpaceSummary_OpeningCounts_area_holes_get(swigCPtr);
      } 
    }

    /// <summary>
    /// Allocates and owns a fresh native record, separate from any record inside a SpaceSummary.
    /// </summary>
    public OpeningCounts() : this(mte_csharpPINVOKE.new_mte_SpaceSummary_OpeningCounts(), true) {
    }

  }

}
/// <summary>
/// Surface-level summary extending PolygonSummary with a map of openings. It keeps its own pointer
/// to the derived native object while the base class holds the upcast pointer.
/// </summary>
public class SurfaceSummary : PolygonSummary {
  /// <summary>
  /// This private handle is distinct from the base class's and points at the native SurfaceSummary
  /// itself. Calls specific to SurfaceSummary must use it rather than the base pointer.
  /// </summary>
  private HandleRef swigCPtr;

  /// <summary>
  /// The native upcast converts the derived pointer to the base-class pointer before the base
  /// constructor stores it, so inherited members address the correct native base part.
  /// </summary>
  internal SurfaceSummary(IntPtr cPtr, bool cMemoryOwn) : base(mte_csharpPINVOKE.mte_SurfaceSummary_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(SurfaceSummary obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  internal static HandleRef swigRelease(SurfaceSummary obj) {
    if (obj != null) {
      // swigCMemOwn here is the flag inherited from PolygonSummary, since this class declares none
      // of its own.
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
  /// Deletes via the derived native delete, then always calls the base Dispose. The shared
  /// ownership flag is already false by then, and this class's handle is zeroed before the base
  /// runs.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          mte_csharpPINVOKE.delete_mte_SurfaceSummary(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      // The base call runs inside the same lock and even when this class's handle was already
      // zero, so the base handle is also cleared on every path.
      base.Dispose(disposing);
    }
  }

  /// <summary>
  /// Reads return a non-owning map wrapper over the surface's own native openings map; a null
  /// setter value is passed as a zero handle.
  /// </summary>
  public ixrarix.std.OpeningSummaryMap openings {
    set {
      mte_csharpPINVOKE.mte_SurfaceSummary_openings_set(swigCPtr, ixrarix.std.OpeningSummaryMap.getCPtr(value));
    } 
    get {
      IntPtr cPtr = mte_csharpPINVOKE.mte_SurfaceSummary_openings_get(swigCPtr);
      return (cPtr == IntPtr.Zero) ? null : new ixrarix.std.OpeningSummaryMap(cPtr, false);
    } 
  }

  /// <summary>
  /// Allocates a native SurfaceSummary and owns it; the base receives the upcast form of the same
  /// pointer with the same ownership flag.
  /// </summary>
  public SurfaceSummary() : this(mte_csharpPINVOKE.new_mte_SurfaceSummary(), true) {
  }

}
/// <summary>
/// Managed wrapper for a native timezone record, with one bool and four string fields and the same
/// ownership and dispose pattern as the other classes.
/// </summary>
public class TimezoneInfo : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal TimezoneInfo(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(TimezoneInfo obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  internal static HandleRef swigRelease(TimezoneInfo obj) {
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

  ~TimezoneInfo() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  /// <summary>
  /// Identical locked, run-once dispose; only owned instances reach delete_mte_TimezoneInfo.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          mte_csharpPINVOKE.delete_mte_TimezoneInfo(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// A plain bool field with no pending-exception check; the string fields below are the only
  /// checked accessors in this class.
  /// </summary>
  public bool found {
    set {
      mte_csharpPINVOKE.mte_TimezoneInfo_found_set(swigCPtr, value);
    } 
    get {
      return mte_csharpPINVOKE.mte_TimezoneInfo_found_get(swigCPtr);
    } 
  }

  /// <summary>
  /// Each string property rethrows any native exception recorded during marshalling, on both get
  /// and set.
  /// </summary>
  public string country_name {
    set {
      mte_csharpPINVOKE.mte_TimezoneInfo_country_name_set(swigCPtr, value);
      if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      string ret = mte_csharpPINVOKE.mte_TimezoneInfo_country_name_get(swigCPtr);
      if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public string country_alpha2 {
    set {
      mte_csharpPINVOKE.mte_TimezoneInfo_country_alpha2_set(swigCPtr, value);
      if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      string ret = mte_csharpPINVOKE.mte_TimezoneInfo_country_alpha2_get(swigCPtr);
      if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public string timezone_id {
    set {
      mte_csharpPINVOKE.mte_TimezoneInfo_timezone_id_set(swigCPtr, value);
      if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      string ret = mte_csharpPINVOKE.mte_TimezoneInfo_timezone_id_get(swigCPtr);
      if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public string timezone {
    set {
      mte_csharpPINVOKE.mte_TimezoneInfo_timezone_set(swigCPtr, value);
      if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      string ret = mte_csharpPINVOKE.mte_TimezoneInfo_timezone_get(swigCPtr);
      if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// Creates an owned native record with whatever defaults the native constructor supplies.
  /// </summary>
  public TimezoneInfo() : this(mte_csharpPINVOKE.new_mte_TimezoneInfo(), true) {
  }

}
}
