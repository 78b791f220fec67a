/*
 * Wraps a native options object so managed code can read and write its fields. Every property
 * forwards straight to a matching mte_csharpPINVOKE function, passing the handle in swigCPtr, and
 * keeps no value of its own. swigCMemOwn decides whether Dispose or the finalizer deletes the
 * native object: the public constructor creates and owns one, while the internal constructor can
 * wrap a pointer without owning it. String accessors call checkPending after the native call, so
 * an error raised there surfaces as a managed exception. Object-valued properties return fresh
 * non-owning wrappers around the pointers the native side hands back.
 */
namespace ixrarix.mte.project {
  public class SimOptions : System.IDisposable {
    /// <summary>
    /// Pairs the native pointer with this wrapper. HandleRef keeps the wrapper reachable for the
    /// length of each P/Invoke call, so the finalizer cannot delete the native object while a call
    /// is still using it. Dispose replaces it with a zero handle.
    /// </summary>
    private System.Runtime.InteropServices.HandleRef swigCPtr;

    /// <summary>
    /// True when this wrapper must delete the native object. Dispose and swigRelease clear it, so
    /// the delete call is reached at most once.
    /// </summary>
    protected bool swigCMemOwn;

    /// <summary>
    /// Wraps an existing native pointer. With cMemoryOwn false, disposing or finalizing this
    /// wrapper never deletes the native object; the object-valued getters below build their
    /// wrappers this way.
    /// </summary>
    internal SimOptions(nint cPtr, bool cMemoryOwn) {
      swigCMemOwn = cMemoryOwn;
      swigCPtr = new System.Runtime.InteropServices.HandleRef(this, cPtr);
    }

    /// <summary>
    /// Creates a new native object and owns it, so it is freed only when this wrapper is disposed
    /// or finalized.
    /// </summary>
    public SimOptions() : this(mte_csharpPINVOKE.new_mte_project_SimOptions(), true) {
    }

    /// <summary>
    /// A null argument becomes a zero handle rather than a NullReferenceException, and the
    /// wrapper's ownership flag is left unchanged.
    /// </summary>
    internal static System.Runtime.InteropServices.HandleRef getCPtr(SimOptions obj) {
      return (obj == null) ? new System.Runtime.InteropServices.HandleRef(null, System.IntPtr.Zero) : obj.swigCPtr;
    }

    /// <summary>
    /// Hands ownership of the native object to the caller. For an owned wrapper it returns the
    /// original handle and leaves the wrapper holding a zero handle, so later property access on it
    /// passes a zero pointer to native code. For null it returns a zero handle.
    /// </summary>
    internal static System.Runtime.InteropServices.HandleRef swigRelease(SimOptions obj) {
      if (obj == null) {
        return new System.Runtime.InteropServices.HandleRef(null, System.IntPtr.Zero);
      }

      if (!obj.swigCMemOwn) {
        // A non-owning wrapper has no ownership to hand over; throwing here leaves its state
        // unchanged.
        throw new System.ApplicationException("Cannot release ownership as memory is not owned");
      }

      // The handle is copied before Dispose runs, because Dispose overwrites swigCPtr with a zero
      // handle.
      var ptr = obj.swigCPtr;
      // Clearing the flag first makes the following Dispose skip the native delete and only drop
      // the handle.
      obj.swigCMemOwn = false;
      obj.Dispose();
      return ptr;
    }

    /// <summary>
    /// Runs only if Dispose was never called, since Dispose suppresses finalization. It frees the
    /// native object if this wrapper still owns it.
    /// </summary>
    ~SimOptions() {
      Dispose(false);
    }

    public void Dispose() {
      Dispose(true);
      System.GC.SuppressFinalize(this);
    }

    /// <summary>
    /// Locks on the wrapper so two concurrent Dispose calls cannot both reach the delete. The first
    /// call that sees a nonzero handle deletes the native object if owned and zeroes the handle.
    /// Any later call finds the zero handle and does nothing, so repeated Dispose is harmless.
    /// </summary>
    protected virtual void Dispose(bool disposing) {
      lock (this) {
        if (swigCPtr.Handle != System.IntPtr.Zero) {
          if (swigCMemOwn) {
            // The flag is cleared before the delete, so the wrapper is never still marked as owner
            // once the native memory is gone.
            swigCMemOwn = false;
            mte_csharpPINVOKE.delete_mte_project_SimOptions(swigCPtr);
          }
          // This also runs for non-owning wrappers, so a disposed borrowed wrapper stops referring
          // to native memory too.
          swigCPtr = new System.Runtime.InteropServices.HandleRef(null, System.IntPtr.Zero);
        }
      }
    }

    /// <summary>
    /// Native calls record an error in SWIGPendingException instead of throwing across the
    /// boundary, and this rethrows it on the managed side. In this class only the string accessors
    /// call it; the other accessors return whatever the native call gives without checking.
    /// </summary>
    private static void checkPending() {
      if (mte_csharpPINVOKE.SWIGPendingException.Pending) {
        throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
      }
    }

    //
    // Options
    //

    public string output_folder_path {
      get {
        // The result is held until checkPending has run, so a pending error is thrown instead of
        // returning the string.
        string ret = mte_csharpPINVOKE.mte_project_SimOptions_output_folder_path_get(swigCPtr);
        checkPending();
        return ret;
      }
      set {
        mte_csharpPINVOKE.mte_project_SimOptions_output_folder_path_set(swigCPtr, value);
        checkPending();
      }
    }

    public string project_filename {
      get {
        string ret = mte_csharpPINVOKE.mte_project_SimOptions_project_filename_get(swigCPtr);
        checkPending();
        return ret;
      }
      set {
        mte_csharpPINVOKE.mte_project_SimOptions_project_filename_set(swigCPtr, value);
        checkPending();
      }
    }

    public bool suncast {
      get { return mte_csharpPINVOKE.mte_project_SimOptions_suncast_get(swigCPtr); }
      set { mte_csharpPINVOKE.mte_project_SimOptions_suncast_set(swigCPtr, value); }
    }

    public bool macroflo {
      get { return mte_csharpPINVOKE.mte_project_SimOptions_macroflo_get(swigCPtr); }
      set { mte_csharpPINVOKE.mte_project_SimOptions_macroflo_set(swigCPtr, value); }
    }

    public bool radiance {
      get { return mte_csharpPINVOKE.mte_project_SimOptions_radiance_get(swigCPtr); }
      set { mte_csharpPINVOKE.mte_project_SimOptions_radiance_set(swigCPtr, value); }
    }

    public bool comfort {
      get { return mte_csharpPINVOKE.mte_project_SimOptions_comfort_get(swigCPtr); }
      set { mte_csharpPINVOKE.mte_project_SimOptions_comfort_set(swigCPtr, value); }
    }

    public string hvac_name {
      get {
        string ret = mte_csharpPINVOKE.mte_project_SimOptions_hvac_name_get(swigCPtr);
        checkPending();
        return ret;
      }
      set {
        mte_csharpPINVOKE.mte_project_SimOptions_hvac_name_set(swigCPtr, value);
        checkPending();
      }
    }

    public bool auxiliary_ventilation_air_exchange {
      get { return mte_csharpPINVOKE.mte_project_SimOptions_auxiliary_ventilation_air_exchange_get(swigCPtr); }
      set { mte_csharpPINVOKE.mte_project_SimOptions_auxiliary_ventilation_air_exchange_set(swigCPtr, value); }
    }

    public bool natural_ventilation_air_exchange {
      get { return mte_csharpPINVOKE.mte_project_SimOptions_natural_ventilation_air_exchange_get(swigCPtr); }
      set { mte_csharpPINVOKE.mte_project_SimOptions_natural_ventilation_air_exchange_set(swigCPtr, value); }
    }

    public bool apply_diversity_factor_for_internal_gains {
      get { return mte_csharpPINVOKE.mte_project_SimOptions_apply_diversity_factor_for_internal_gains_get(swigCPtr); }
      set { mte_csharpPINVOKE.mte_project_SimOptions_apply_diversity_factor_for_internal_gains_set(swigCPtr, value); }
    }

    public bool simulation_year_from_weatherfile {
      get { return mte_csharpPINVOKE.mte_project_SimOptions_simulation_year_from_weatherfile_get(swigCPtr); }
      set { mte_csharpPINVOKE.mte_project_SimOptions_simulation_year_from_weatherfile_set(swigCPtr, value); }
    }

    public bool simulation_year_leapyear {
      get { return mte_csharpPINVOKE.mte_project_SimOptions_simulation_year_leapyear_get(swigCPtr); }
      set { mte_csharpPINVOKE.mte_project_SimOptions_simulation_year_leapyear_set(swigCPtr, value); }
    }

    public int simulation_year {
      get { return mte_csharpPINVOKE.mte_project_SimOptions_simulation_year_get(swigCPtr); }
      set { mte_csharpPINVOKE.mte_project_SimOptions_simulation_year_set(swigCPtr, value); }
    }

    public int start_month {
      get { return mte_csharpPINVOKE.mte_project_SimOptions_start_month_get(swigCPtr); }
      set { mte_csharpPINVOKE.mte_project_SimOptions_start_month_set(swigCPtr, value); }
    }

    public int start_day {
      get { return mte_csharpPINVOKE.mte_project_SimOptions_start_day_get(swigCPtr); }
      set { mte_csharpPINVOKE.mte_project_SimOptions_start_day_set(swigCPtr, value); }
    }

    public int end_month {
      get { return mte_csharpPINVOKE.mte_project_SimOptions_end_month_get(swigCPtr); }
      set { mte_csharpPINVOKE.mte_project_SimOptions_end_month_set(swigCPtr, value); }
    }

    public int end_day {
      get { return mte_csharpPINVOKE.mte_project_SimOptions_end_day_get(swigCPtr); }
      set { mte_csharpPINVOKE.mte_project_SimOptions_end_day_set(swigCPtr, value); }
    }

    public int preconditioning_days {
      get { return mte_csharpPINVOKE.mte_project_SimOptions_preconditioning_days_get(swigCPtr); }
      set { mte_csharpPINVOKE.mte_project_SimOptions_preconditioning_days_set(swigCPtr, value); }
    }

    public int timestep_minutes {
      get { return mte_csharpPINVOKE.mte_project_SimOptions_timestep_minutes_get(swigCPtr); }
      set { mte_csharpPINVOKE.mte_project_SimOptions_timestep_minutes_set(swigCPtr, value); }
    }

    public int reporting_interval_minutes {
      get { return mte_csharpPINVOKE.mte_project_SimOptions_reporting_interval_minutes_get(swigCPtr); }
      set { mte_csharpPINVOKE.mte_project_SimOptions_reporting_interval_minutes_set(swigCPtr, value); }
    }

    public bool use_import_ids {
      get { return mte_csharpPINVOKE.mte_project_SimOptions_use_import_ids_get(swigCPtr); }
      set { mte_csharpPINVOKE.mte_project_SimOptions_use_import_ids_set(swigCPtr, value); }
    }

    public ResultsSpecType results_spec_type {
      // The native side exchanges this as an int. Casting back does not check that the number is a
      // defined ResultsSpecType member, so an unknown value comes through as an unnamed enum
      // value.
      get { return (ResultsSpecType)mte_csharpPINVOKE.mte_project_SimOptions_results_spec_type_get(swigCPtr); }
      set { mte_csharpPINVOKE.mte_project_SimOptions_results_spec_type_set(swigCPtr, (int)value); }
    }

    public string results_spec_path {
      get {
        string ret = mte_csharpPINVOKE.mte_project_SimOptions_results_spec_path_get(swigCPtr);
        checkPending();
        return ret;
      }
      set {
        mte_csharpPINVOKE.mte_project_SimOptions_results_spec_path_set(swigCPtr, value);
        checkPending();
      }
    }

    public bool macroflo_include_wind_turbulence {
      get { return mte_csharpPINVOKE.mte_project_SimOptions_macroflo_include_wind_turbulence_get(swigCPtr); }
      set { mte_csharpPINVOKE.mte_project_SimOptions_macroflo_include_wind_turbulence_set(swigCPtr, value); }
    }

    public string fuel_nation {
      get {
        string ret = mte_csharpPINVOKE.mte_project_SimOptions_fuel_nation_get(swigCPtr);
        checkPending();
        return ret;
      }
      set {
        mte_csharpPINVOKE.mte_project_SimOptions_fuel_nation_set(swigCPtr, value);
        checkPending();
      }
    }

    public string fuel_region {
      get {
        string ret = mte_csharpPINVOKE.mte_project_SimOptions_fuel_region_get(swigCPtr);
        checkPending();
        return ret;
      }
      set {
        mte_csharpPINVOKE.mte_project_SimOptions_fuel_region_set(swigCPtr, value);
        checkPending();
      }
    }

    public double comfort_occupancy_threshold_factor {
      get { return mte_csharpPINVOKE.mte_project_SimOptions_comfort_occupancy_threshold_factor_get(swigCPtr); }
      set { mte_csharpPINVOKE.mte_project_SimOptions_comfort_occupancy_threshold_factor_set(swigCPtr, value); }
    }

    public ApacheOptions apache_options {
      get {
        nint ptr = mte_csharpPINVOKE.mte_project_SimOptions_apache_options_get(swigCPtr);
        // Each read builds a new non-owning wrapper, so two reads give two distinct objects, and
        // disposing either frees nothing. A zero pointer yields null.
        return (ptr == System.IntPtr.Zero) ? null : new ApacheOptions(ptr, false);
      }
      // The value's handle goes through getCPtr, so null is sent as a zero pointer. The passed
      // wrapper's own ownership flag is not changed.
      set { mte_csharpPINVOKE.mte_project_SimOptions_apache_options_set(swigCPtr, ApacheOptions.getCPtr(value)); }
    }

    public OutputOptionsAll output_options_all {
      get {
        nint ptr = mte_csharpPINVOKE.mte_project_SimOptions_output_options_all_get(swigCPtr);
        return (ptr == System.IntPtr.Zero) ? null : new OutputOptionsAll(ptr, false);
      }
      set { mte_csharpPINVOKE.mte_project_SimOptions_output_options_all_set(swigCPtr, OutputOptionsAll.getCPtr(value)); }
    }

    public OutputOptionsDetailed output_options_detailed {
      get {
        nint ptr = mte_csharpPINVOKE.mte_project_SimOptions_output_options_detailed_get(swigCPtr);
        return (ptr == System.IntPtr.Zero) ? null : new OutputOptionsDetailed(ptr, false);
      }
      set { mte_csharpPINVOKE.mte_project_SimOptions_output_options_detailed_set(swigCPtr, OutputOptionsDetailed.getCPtr(value)); }
    }

    public ixrarix.std.KeySet detailed_room_ids {
      get {
        nint ptr = mte_csharpPINVOKE.mte_project_SimOptions_detailed_room_ids_get(swigCPtr);
        // Follows the same pattern as apache_options, with a non-owning KeySet from ixrarix.std.
        return (ptr == System.IntPtr.Zero) ? null : new ixrarix.std.KeySet(ptr, false);
      }
      set { mte_csharpPINVOKE.mte_project_SimOptions_detailed_room_ids_set(swigCPtr, ixrarix.std.KeySet.getCPtr(value)); }
    }
  }
}
