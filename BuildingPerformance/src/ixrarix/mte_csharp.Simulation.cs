/*
 * Static entry points that pass project, weather, construction and geometry requests to a native
 * library and convert the answers back. Each method turns its managed arguments into native
 * pointers or ints, calls the matching mte_csharpPINVOKE function, then returns a managed value or
 * wrapper. Most of them check SWIGPendingException straight after the call, so a native error
 * reaches the caller as a .NET exception. A DataStore and a model Key select what is exported,
 * simulated or summarised. A ProgressReporterBase from init_progress is passed as shm to the run
 * methods and to set_progress, and close_progress later hands back an owning wrapper. Geometry
 * queries share the int handle that initialise_geometry_engine returns, and that handle is passed
 * last to finish_geometry_engine.
 */
using System;

namespace ixrarix {
public partial class mte_csharp {

  // Export files required for Apache
  public static bool export_apache_files(ixrarix.mte.project.DataStore store, ixrarix.mte.Key model_id, string sim_folder, ixrarix.mte.SemanticVersion apache_version, string building_whitelist_file) {
    // The Key is narrowed to int and the SemanticVersion is passed as its native pointer, so the
    // native side works on the caller's version object for the length of the call rather than on a
    // managed copy.
    bool ret = mte_csharpPINVOKE.export_apache_files__SWIG_2(ixrarix.mte.project.DataStore.getCPtr(store), (int)model_id, sim_folder, ixrarix.mte.SemanticVersion.getCPtr(apache_version), building_whitelist_file);
    // Native code records a failure instead of throwing across the boundary. This check rethrows
    // it as a managed exception, so ret is returned only when nothing is pending. The same pattern
    // follows most calls below.
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Same export without the whitelist file. It calls its own native entry point instead of
  /// forwarding here with a default, so whatever stands in for the missing whitelist is decided
  /// natively.
  /// </summary>
  public static bool export_apache_files(ixrarix.mte.project.DataStore store, ixrarix.mte.Key model_id, string sim_folder, ixrarix.mte.SemanticVersion apache_version) {
    bool ret = mte_csharpPINVOKE.export_apache_files__SWIG_3(ixrarix.mte.project.DataStore.getCPtr(store), (int)model_id, sim_folder, ixrarix.mte.SemanticVersion.getCPtr(apache_version));
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Has the same shape as the Apache export but takes the suncast version. The bool comes straight
  /// from native code once the pending check passes.
  /// </summary>
  public static bool export_suncast_files(ixrarix.mte.project.DataStore store, ixrarix.mte.Key model_id, string sim_folder, ixrarix.mte.SemanticVersion suncast_version) {
    bool ret = mte_csharpPINVOKE.export_suncast_files(ixrarix.mte.project.DataStore.getCPtr(store), (int)model_id, sim_folder, ixrarix.mte.SemanticVersion.getCPtr(suncast_version));
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns the native unsigned value unchanged rather than a bool. RadianceMode is sent as its
  /// int value, so the enum's numbering must match what the native side expects.
  /// </summary>
  public static uint export_radiance_files(ixrarix.mte.project.DataStore store, ixrarix.mte.Key model_id, string output_folder, ixrarix.mte.RadianceMode rad_mode) {
    uint ret = mte_csharpPINVOKE.export_radiance_files(ixrarix.mte.project.DataStore.getCPtr(store), (int)model_id, output_folder, (int)rad_mode);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// sim_uuid is passed through as a plain string, and this method does not check its format.
  /// </summary>
  public static bool export_apr(ixrarix.mte.project.DataStore store, ixrarix.mte.Key model_id, string sim_folder, string sim_uuid, ixrarix.mte.SemanticVersion apache_version) {
    bool ret = mte_csharpPINVOKE.export_apr(ixrarix.mte.project.DataStore.getCPtr(store), (int)model_id, sim_folder, sim_uuid, ixrarix.mte.SemanticVersion.getCPtr(apache_version));
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Works only from the archive path, an output folder and a version. It needs no DataStore or
  /// model Key.
  /// </summary>
  public static bool extract_apr(string apr_filename, string apr_output_folder, ixrarix.mte.SemanticVersion apache_version) {
    bool ret = mte_csharpPINVOKE.extract_apr(apr_filename, apr_output_folder, ixrarix.mte.SemanticVersion.getCPtr(apache_version));
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Writes the summary under sim_folder and reports success as a bool. The two-argument overload
  /// below returns the summary text instead.
  /// </summary>
  public static bool export_model_summary(ixrarix.mte.project.DataStore store, ixrarix.mte.Key model_id, string sim_folder) {
    bool ret = mte_csharpPINVOKE.export_model_summary__SWIG_0(ixrarix.mte.project.DataStore.getCPtr(store), (int)model_id, sim_folder);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static string export_model_summary(ixrarix.mte.project.DataStore store, ixrarix.mte.Key model_id) {
    // This overload has no pending-exception check, so it never rethrows a native error. The
    // caller gets whatever string the native call returned.
    string ret = mte_csharpPINVOKE.export_model_summary__SWIG_1(ixrarix.mte.project.DataStore.getCPtr(store), (int)model_id);
    return ret;
  }

  /// <summary>
  /// Takes the bundle as a string. The overload below takes raw bytes, and both send the version as
  /// a native pointer.
  /// </summary>
  public static bool set_client_bundle(string bundle, ixrarix.mte.SemanticVersion apache_version) {
    bool ret = mte_csharpPINVOKE.set_client_bundle__SWIG_0(bundle, ixrarix.mte.SemanticVersion.getCPtr(apache_version));
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static bool set_client_bundle(byte[] data, uint num_bytes, ixrarix.mte.SemanticVersion apache_version) {
    // The array and its byte count go to native code as separate arguments, so the count is
    // exactly what the caller supplies. Keep num_bytes consistent with data when changing callers.
    bool ret = mte_csharpPINVOKE.set_client_bundle__SWIG_1(data, num_bytes, ixrarix.mte.SemanticVersion.getCPtr(apache_version));
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  // Simulation
  public static ixrarix.mte.StatusCode run_apache(ixrarix.mte.project.DataStore store, string apache_path, ixrarix.mte.ProgressReporterBase shm, ixrarix.mte.Key model_id, string sim_folder, ixrarix.mte.SemanticVersion apache_version, ixrarix.std.OptionsMap options) {
    // store, shm, apache_version and options are passed as native pointers for the call. The
    // native int is cast to StatusCode without validation, so an unexpected native number still
    // comes back as a StatusCode holding that number.
    int ret = mte_csharpPINVOKE.run_apache__SWIG_0(ixrarix.mte.project.DataStore.getCPtr(store), apache_path, ixrarix.mte.ProgressReporterBase.getCPtr(shm), (int)model_id, sim_folder, ixrarix.mte.SemanticVersion.getCPtr(apache_version), ixrarix.std.OptionsMap.getCPtr(options));
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return (ixrarix.mte.StatusCode)ret;
  }

  public static ixrarix.mte.StatusCode run_apache(ixrarix.mte.project.DataStore store, string apache_path, ixrarix.mte.results.ResultsManager results_manager_ptr, uint results_simulation_id, ixrarix.mte.ProgressReporterBase shm, ixrarix.mte.Key model_id, string sim_folder, ixrarix.mte.SemanticVersion apache_version, ixrarix.std.OptionsMap options) {
    // Adds a ResultsManager and results_simulation_id to the basic run. Both go to the same native
    // call as the progress reporter, and results_simulation_id is passed as an unsigned int
    // unchanged.
    int ret = mte_csharpPINVOKE.run_apache__SWIG_1(ixrarix.mte.project.DataStore.getCPtr(store), apache_path, ixrarix.mte.results.ResultsManager.getCPtr(results_manager_ptr), results_simulation_id, ixrarix.mte.ProgressReporterBase.getCPtr(shm), (int)model_id, sim_folder, ixrarix.mte.SemanticVersion.getCPtr(apache_version), ixrarix.std.OptionsMap.getCPtr(options));
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return (ixrarix.mte.StatusCode)ret;
  }

  /// <summary>
  /// The options parameter defaults to an empty map.
  /// </summary>
  public static ixrarix.mte.StatusCode run_apache(ixrarix.mte.project.DataStore store, string apache_path, ixrarix.mte.results.ResultsManager results_manager_ptr, uint results_simulation_id, ixrarix.mte.ProgressReporterBase shm, ixrarix.mte.Key model_id, string sim_folder, ixrarix.mte.SemanticVersion apache_version) {
    // The using declaration disposes this empty map when the method returns, so it lives only for
    // the forwarded call. Unlike the overloads that call separate native entry points, this
    // default is built in managed code.
    using var options = new ixrarix.std.OptionsMap();
    return run_apache(store, apache_path, results_manager_ptr, results_simulation_id, shm, model_id, sim_folder, apache_version, options);
  }

  public static ixrarix.mte.StatusCode run_suncast(ixrarix.mte.project.DataStore store, string suncast_path, ixrarix.mte.ProgressReporterBase shm, ixrarix.mte.Key model_id, string sim_folder, ixrarix.mte.SemanticVersion suncast_version) {
    // Mirrors the basic run_apache overload with a suncast path and version but no options map.
    // The result is cast to StatusCode the same way.
    int ret = mte_csharpPINVOKE.run_suncast(ixrarix.mte.project.DataStore.getCPtr(store), suncast_path, ixrarix.mte.ProgressReporterBase.getCPtr(shm), (int)model_id, sim_folder, ixrarix.mte.SemanticVersion.getCPtr(suncast_version));
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return (ixrarix.mte.StatusCode)ret;
  }

  public static ixrarix.mte.StatusCode run_radiance(ixrarix.mte.project.DataStore store, ixrarix.mte.ProgressReporterBase shm, ixrarix.mte.Key model_id, string sim_folder, ixrarix.mte.RadianceMode rad_mode) {
    // Takes no tool path and no version. rad_mode is sent as its int value, as in
    // export_radiance_files, and the result is cast to StatusCode.
    int ret = mte_csharpPINVOKE.run_radiance(ixrarix.mte.project.DataStore.getCPtr(store), ixrarix.mte.ProgressReporterBase.getCPtr(shm), (int)model_id, sim_folder, (int)rad_mode);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return (ixrarix.mte.StatusCode)ret;
  }

  public static ixrarix.mte.StatusCode run_and_export_outdoor_comfort_timeseries(ixrarix.mte.project.DataStore store, ixrarix.mte.ProgressReporterBase shm, ixrarix.mte.Key model_id, string sim_folder) {
    // A single native call covers both the run and the export, and it reports one StatusCode for
    // the whole operation.
    int ret = mte_csharpPINVOKE.run_and_export_outdoor_comfort_timeseries(ixrarix.mte.project.DataStore.getCPtr(store), ixrarix.mte.ProgressReporterBase.getCPtr(shm), (int)model_id, sim_folder);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return (ixrarix.mte.StatusCode)ret;
  }

  public static bool export_solar_analysis_results(ixrarix.mte.project.DataStore store, ixrarix.mte.Key model_id, string sim_folder, ixrarix.mte.SemanticVersion suncast_version) {
    // Takes the suncast version like export_suncast_files, but calls a separate native entry point
    // that returns its own bool.
    bool ret = mte_csharpPINVOKE.export_solar_analysis_results(ixrarix.mte.project.DataStore.getCPtr(store), (int)model_id, sim_folder, ixrarix.mte.SemanticVersion.getCPtr(suncast_version));
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static bool export_weatherfiles_xml(string output_path, bool include_timezone_info, bool include_climate_zone, bool include_user_folder) {
    // The four export_weatherfiles_xml overloads drop trailing flags one at a time. Each shorter
    // overload calls its own native entry point, so the omitted flags take native defaults rather
    // than values chosen here.
    bool ret = mte_csharpPINVOKE.export_weatherfiles_xml__SWIG_0(output_path, include_timezone_info, include_climate_zone, include_user_folder);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static bool export_weatherfiles_xml(string output_path, bool include_timezone_info, bool include_climate_zone) {
    // Omits include_user_folder, and its native counterpart decides that flag.
    bool ret = mte_csharpPINVOKE.export_weatherfiles_xml__SWIG_1(output_path, include_timezone_info, include_climate_zone);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static bool export_weatherfiles_xml(string output_path, bool include_timezone_info) {
    // Omits include_climate_zone and include_user_folder, leaving both to the native default.
    bool ret = mte_csharpPINVOKE.export_weatherfiles_xml__SWIG_2(output_path, include_timezone_info);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static bool export_weatherfiles_xml(string output_path) {
    // Passes only the output path, so all three flags are left to native defaults.
    bool ret = mte_csharpPINVOKE.export_weatherfiles_xml__SWIG_3(output_path);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static string find_nearest_weatherfile(double latitude_north, double longitude_east, bool include_user_folder) {
    // Latitude comes before longitude, and both are doubles, so swapped arguments still compile.
    // There is no pending-exception check here.
    string ret = mte_csharpPINVOKE.find_nearest_weatherfile__SWIG_0(latitude_north, longitude_east, include_user_folder);
    return ret;
  }

  public static string find_nearest_weatherfile(double latitude_north, double longitude_east) {
    // Without include_user_folder, a separate native entry point decides whether that folder is
    // searched.
    string ret = mte_csharpPINVOKE.find_nearest_weatherfile__SWIG_1(latitude_north, longitude_east);
    return ret;
  }

  public static bool get_weather_file_geographic_location(string weather_file, ixrarix.mte.project.Location location) {
    // location is passed as a native pointer rather than returned, so the caller supplies the
    // object that the native call works on, and reads the bool for the outcome.
    bool ret = mte_csharpPINVOKE.get_weather_file_geographic_location(weather_file, ixrarix.mte.project.Location.getCPtr(location));
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static ixrarix.mte.ProgressReporterBase init_progress(string simulation_guid) {
    // A zero native pointer becomes null in the next line, so callers must test for null before
    // passing the reporter on.
    IntPtr cPtr = mte_csharpPINVOKE.init_progress(simulation_guid);
    // The false flag creates a non-owning wrapper, so disposing it leaves the native reporter
    // alive. Only close_progress returns a wrapper created with the owning flag.
    ixrarix.mte.ProgressReporterBase ret = (cPtr == IntPtr.Zero) ? null : new ixrarix.mte.ProgressReporterBase(cPtr, false);
    // The pending check runs after the wrapper is built, so an exception can still follow a
    // non-null pointer.
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static bool set_progress(ixrarix.mte.ProgressReporterBase shm, ixrarix.mte.SimulationStage stage, int progress_percent) {
    // There is no pending-exception check, so the native bool is returned as is. stage goes over
    // as its enum int, and progress_percent is not range-checked in this method.
    bool ret = mte_csharpPINVOKE.set_progress(ixrarix.mte.ProgressReporterBase.getCPtr(shm), (int)stage, progress_percent);
    return ret;
  }

  public static void close_progress(out ixrarix.mte.ProgressReporterBase shm) {
    // Starting at zero means that if the native call throws before writing the pointer, shm comes
    // back null rather than unassigned.
    IntPtr cPtr_shm = IntPtr.Zero;
    // The try/finally guarantees that the out parameter is assigned even when close_progress
    // throws, as C# requires for every exit path.
    try {
      mte_csharpPINVOKE.close_progress(out cPtr_shm);
    } finally {
      // The true flag makes the returned wrapper the owner of the native reporter, unlike the
      // wrapper from init_progress.
      shm = (cPtr_shm == IntPtr.Zero) ? null : new ixrarix.mte.ProgressReporterBase(cPtr_shm, true);
    }
  }

  public static string calculate_ashrae_climatezone(string weatherfile) {
    // Computed from the weather file path alone. The zone comes back as a string, with a pending
    // check for native errors.
    string ret = mte_csharpPINVOKE.calculate_ashrae_climatezone(weatherfile);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static string calculate_koppen_geiger_climatezone(string weatherfile) {
    // Same pattern as the ASHRAE zone, through a different native function.
    string ret = mte_csharpPINVOKE.calculate_koppen_geiger_climatezone(weatherfile);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static ixrarix.std.SpaceSummaryVector get_model_summary(ixrarix.mte.project.DataStore store, ixrarix.mte.Key model_id) {
    // The vector wrapper is created with the owning flag true, so disposing it frees the native
    // vector. No pending-exception check follows.
    ixrarix.std.SpaceSummaryVector ret = new ixrarix.std.SpaceSummaryVector(mte_csharpPINVOKE.get_model_summary(ixrarix.mte.project.DataStore.getCPtr(store), (int)model_id), true);
    return ret;
  }

  public static ixrarix.mte.TimezoneInfo find_timezone_info(double latitude_north, double longitude_east) {
    // Owning wrapper around the native timezone result, looked up from coordinates alone with no
    // pending check.
    ixrarix.mte.TimezoneInfo ret = new ixrarix.mte.TimezoneInfo(mte_csharpPINVOKE.find_timezone_info(latitude_north, longitude_east), true);
    return ret;
  }

  public static int number_of_quartiles {
    get {
      // Read from native code on every access rather than cached in managed code.
      return mte_csharpPINVOKE.number_of_quartiles_get();
    } 
  }

  public static int number_of_deciles {
    get {
      // Like number_of_quartiles, fetched from native code on each get.
      return mte_csharpPINVOKE.number_of_deciles_get();
    } 
  }

  public static ixrarix.mte.BenchmarkResult benchmark_data(double latitude, double longitude, string weatherfile, ixrarix.mte.spatial.proxies.BuildingType building_type) {
    // Takes coordinates, a weather file and building_type as its enum int. The returned
    // BenchmarkResult owns its native object.
    ixrarix.mte.BenchmarkResult ret = new ixrarix.mte.BenchmarkResult(mte_csharpPINVOKE.benchmark_data(latitude, longitude, weatherfile, (int)building_type), true);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static bool get_shgc(ixrarix.mte.cdb.Construction construction, ixrarix.std.MaterialVector materials, out double shgc, ixrarix.mte.ThermalValuesStandard thermal_standard) {
    // shgc comes back through the out parameter alongside the bool. thermal_standard is sent as
    // its enum int.
    bool ret = mte_csharpPINVOKE.get_shgc__SWIG_0(ixrarix.mte.cdb.Construction.getCPtr(construction), ixrarix.std.MaterialVector.getCPtr(materials), out shgc, (int)thermal_standard);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static bool get_shgc(ixrarix.mte.cdb.Construction construction, ixrarix.std.MaterialVector materials, out double shgc) {
    // Calls a separate native entry point, so the thermal standard applied when the argument is
    // left out is chosen natively.
    bool ret = mte_csharpPINVOKE.get_shgc__SWIG_1(ixrarix.mte.cdb.Construction.getCPtr(construction), ixrarix.std.MaterialVector.getCPtr(materials), out shgc);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static string set_shgc(ixrarix.mte.project.DataStore store, ixrarix.mte.cdb.Construction construction, ixrarix.std.MaterialVector materials, double target_shgc, ixrarix.mte.ThermalValuesStandard thermal_standard) {
    // Unlike get_shgc, this needs the DataStore and returns a string instead of a bool.
    string ret = mte_csharpPINVOKE.set_shgc__SWIG_0(ixrarix.mte.project.DataStore.getCPtr(store), ixrarix.mte.cdb.Construction.getCPtr(construction), ixrarix.std.MaterialVector.getCPtr(materials), target_shgc, (int)thermal_standard);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static string set_shgc(ixrarix.mte.project.DataStore store, ixrarix.mte.cdb.Construction construction, ixrarix.std.MaterialVector materials, double target_shgc) {
    // Same target-setting call without thermal_standard, which is left to a separate native entry
    // point.
    string ret = mte_csharpPINVOKE.set_shgc__SWIG_1(ixrarix.mte.project.DataStore.getCPtr(store), ixrarix.mte.cdb.Construction.getCPtr(construction), ixrarix.std.MaterialVector.getCPtr(materials), target_shgc);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static bool get_gvalue(ixrarix.mte.cdb.Construction construction, ixrarix.std.MaterialVector materials, out double gvalue) {
    // Has only one form: there is no thermal_standard overload, unlike the SHGC and U-value
    // getters.
    bool ret = mte_csharpPINVOKE.get_gvalue(ixrarix.mte.cdb.Construction.getCPtr(construction), ixrarix.std.MaterialVector.getCPtr(materials), out gvalue);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static string set_gvalue(ixrarix.mte.project.DataStore store, ixrarix.mte.cdb.Construction construction, ixrarix.std.MaterialVector materials, double target_gvalue) {
    // Like set_shgc, takes the DataStore and a target value and returns a string.
    string ret = mte_csharpPINVOKE.set_gvalue(ixrarix.mte.project.DataStore.getCPtr(store), ixrarix.mte.cdb.Construction.getCPtr(construction), ixrarix.std.MaterialVector.getCPtr(materials), target_gvalue);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static bool get_shading_coefficient(ixrarix.mte.cdb.Construction construction, ixrarix.std.MaterialVector materials, out double shading_coefficient, ixrarix.mte.ThermalValuesStandard thermal_standard) {
    // The value arrives through the out parameter, with the standard sent as its enum int.
    bool ret = mte_csharpPINVOKE.get_shading_coefficient__SWIG_0(ixrarix.mte.cdb.Construction.getCPtr(construction), ixrarix.std.MaterialVector.getCPtr(materials), out shading_coefficient, (int)thermal_standard);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static bool get_shading_coefficient(ixrarix.mte.cdb.Construction construction, ixrarix.std.MaterialVector materials, out double shading_coefficient) {
    // Leaves the standard to its own native entry point.
    bool ret = mte_csharpPINVOKE.get_shading_coefficient__SWIG_1(ixrarix.mte.cdb.Construction.getCPtr(construction), ixrarix.std.MaterialVector.getCPtr(materials), out shading_coefficient);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static string set_shading_coefficient(ixrarix.mte.project.DataStore store, ixrarix.mte.cdb.Construction construction, ixrarix.std.MaterialVector materials, double target_shading_coefficient, ixrarix.mte.ThermalValuesStandard thermal_standard) {
    // Returns a string and needs the DataStore, matching the other DataStore-taking setters.
    string ret = mte_csharpPINVOKE.set_shading_coefficient__SWIG_0(ixrarix.mte.project.DataStore.getCPtr(store), ixrarix.mte.cdb.Construction.getCPtr(construction), ixrarix.std.MaterialVector.getCPtr(materials), target_shading_coefficient, (int)thermal_standard);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static string set_shading_coefficient(ixrarix.mte.project.DataStore store, ixrarix.mte.cdb.Construction construction, ixrarix.std.MaterialVector materials, double target_shading_coefficient) {
    // Same call without the standard argument.
    string ret = mte_csharpPINVOKE.set_shading_coefficient__SWIG_1(ixrarix.mte.project.DataStore.getCPtr(store), ixrarix.mte.cdb.Construction.getCPtr(construction), ixrarix.std.MaterialVector.getCPtr(materials), target_shading_coefficient);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static bool get_uvalue(ixrarix.mte.cdb.Construction construction, ixrarix.std.MaterialVector materials, out double uvalue, ixrarix.mte.ThermalValuesStandard thermal_standard) {
    // uvalue is written through the out parameter, and thermal_standard travels as an int.
    bool ret = mte_csharpPINVOKE.get_uvalue__SWIG_0(ixrarix.mte.cdb.Construction.getCPtr(construction), ixrarix.std.MaterialVector.getCPtr(materials), out uvalue, (int)thermal_standard);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static bool get_uvalue(ixrarix.mte.cdb.Construction construction, ixrarix.std.MaterialVector materials, out double uvalue) {
    // Uses a separate native entry point for the default standard.
    bool ret = mte_csharpPINVOKE.get_uvalue__SWIG_1(ixrarix.mte.cdb.Construction.getCPtr(construction), ixrarix.std.MaterialVector.getCPtr(materials), out uvalue);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static bool set_uvalue(ixrarix.mte.cdb.Construction construction, ixrarix.std.MaterialVector materials, double uvalue, ixrarix.mte.ThermalValuesStandard thermal_standard) {
    // Unlike set_shgc and set_gvalue, this takes no DataStore and returns a bool rather than a
    // string.
    bool ret = mte_csharpPINVOKE.set_uvalue__SWIG_0(ixrarix.mte.cdb.Construction.getCPtr(construction), ixrarix.std.MaterialVector.getCPtr(materials), uvalue, (int)thermal_standard);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static bool set_uvalue(ixrarix.mte.cdb.Construction construction, ixrarix.std.MaterialVector materials, double uvalue) {
    // The same bool-returning setter, with the standard chosen natively.
    bool ret = mte_csharpPINVOKE.set_uvalue__SWIG_1(ixrarix.mte.cdb.Construction.getCPtr(construction), ixrarix.std.MaterialVector.getCPtr(materials), uvalue);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static bool get_thermal_mass_cm(ixrarix.mte.cdb.Construction construction, ixrarix.std.MaterialVector materials, out double thermal_mass_cm) {
    // Reports thermal mass through the out parameter. That value can be passed to
    // get_thermal_mass_class below.
    bool ret = mte_csharpPINVOKE.get_thermal_mass_cm(ixrarix.mte.cdb.Construction.getCPtr(construction), ixrarix.std.MaterialVector.getCPtr(materials), out thermal_mass_cm);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static ixrarix.mte.ThermalMassWeight get_thermal_mass_class(double thermal_mass_cm) {
    // Casts the native int straight to ThermalMassWeight without validation, and has no
    // pending-exception check.
    ixrarix.mte.ThermalMassWeight ret = (ixrarix.mte.ThermalMassWeight)mte_csharpPINVOKE.get_thermal_mass_class(thermal_mass_cm);
    return ret;
  }

  public static bool set_thermal_mass_cm_by_thickness(ixrarix.mte.cdb.Construction construction, ixrarix.std.MaterialVector materials, double target_thermal_mass_cm, ixrarix.mte.SetThermalMassStrategy strategy) {
    // Takes no DataStore and returns a bool. strategy is sent as its enum int to choose how
    // thickness is adjusted.
    bool ret = mte_csharpPINVOKE.set_thermal_mass_cm_by_thickness(ixrarix.mte.cdb.Construction.getCPtr(construction), ixrarix.std.MaterialVector.getCPtr(materials), target_thermal_mass_cm, (int)strategy);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static string set_thermal_mass_cm_by_density(ixrarix.mte.project.DataStore store, ixrarix.mte.cdb.Construction construction, ixrarix.std.MaterialVector materials, double target_thermal_mass_cm) {
    // The density variant needs the DataStore and returns a string, unlike the thickness variant.
    string ret = mte_csharpPINVOKE.set_thermal_mass_cm_by_density(ixrarix.mte.project.DataStore.getCPtr(store), ixrarix.mte.cdb.Construction.getCPtr(construction), ixrarix.std.MaterialVector.getCPtr(materials), target_thermal_mass_cm);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static int initialise_geometry_engine() {
    // Each initialise overload returns an int handle for the later mesh and info calls, and that
    // handle is passed last to finish_geometry_engine. This overload takes no input and has no
    // pending check.
    int ret = mte_csharpPINVOKE.initialise_geometry_engine__SWIG_0();
    return ret;
  }

  public static int initialise_geometry_engine(ixrarix.mte.project.DataStore store, ixrarix.mte.Key model_id) {
    // Builds the engine from a stored model, returning the handle with no pending-exception check.
    int ret = mte_csharpPINVOKE.initialise_geometry_engine__SWIG_1(ixrarix.mte.project.DataStore.getCPtr(store), (int)model_id);
    return ret;
  }

  public static int initialise_geometry_engine(ixrarix.std.ByteVector geometry) {
    // Builds the engine from raw geometry bytes. This is the only initialise overload that checks
    // for a pending exception.
    int ret = mte_csharpPINVOKE.initialise_geometry_engine__SWIG_2(ixrarix.std.ByteVector.getCPtr(geometry));
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static ixrarix.mte.Mesh get_facet_mesh(int handle, ixrarix.mte.geometry.Face facet, ixrarix.mte.geometry.Solid solid, ixrarix.mte.MeshOpts opts, ixrarix.mte.Mesh edge_mesh) {
    // handle, facet and solid go to native code as ints, with edge_mesh as an extra pointer
    // argument. The returned Mesh is created with the owning flag true.
    ixrarix.mte.Mesh ret = new ixrarix.mte.Mesh(mte_csharpPINVOKE.get_facet_mesh__SWIG_0(handle, (int)facet, (int)solid, ixrarix.mte.MeshOpts.getCPtr(opts), ixrarix.mte.Mesh.getCPtr(edge_mesh)), true);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static ixrarix.mte.Mesh get_facet_mesh(int handle, ixrarix.mte.geometry.Face facet, ixrarix.mte.geometry.Solid solid, ixrarix.mte.MeshOpts opts) {
    // Same facet mesh call without edge_mesh, through its own native entry point.
    ixrarix.mte.Mesh ret = new ixrarix.mte.Mesh(mte_csharpPINVOKE.get_facet_mesh__SWIG_1(handle, (int)facet, (int)solid, ixrarix.mte.MeshOpts.getCPtr(opts)), true);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static ixrarix.mte.Mesh get_solid_mesh(int handle, ixrarix.mte.geometry.Solid solid, ixrarix.mte.MeshOpts opts, ixrarix.mte.Mesh edge_mesh) {
    // Whole-solid variant of get_facet_mesh, also returning an owning Mesh.
    ixrarix.mte.Mesh ret = new ixrarix.mte.Mesh(mte_csharpPINVOKE.get_solid_mesh__SWIG_0(handle, (int)solid, ixrarix.mte.MeshOpts.getCPtr(opts), ixrarix.mte.Mesh.getCPtr(edge_mesh)), true);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static ixrarix.mte.Mesh get_solid_mesh(int handle, ixrarix.mte.geometry.Solid solid, ixrarix.mte.MeshOpts opts) {
    // Solid mesh without edge_mesh.
    ixrarix.mte.Mesh ret = new ixrarix.mte.Mesh(mte_csharpPINVOKE.get_solid_mesh__SWIG_1(handle, (int)solid, ixrarix.mte.MeshOpts.getCPtr(opts)), true);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static bool summarise_mesh(ixrarix.mte.Mesh mesh, string filename, ref bool validate) {
    // validate is passed by ref, so after the call it holds whatever value the native side left in
    // it.
    bool ret = mte_csharpPINVOKE.summarise_mesh__SWIG_0(ixrarix.mte.Mesh.getCPtr(mesh), filename, ref validate);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static bool summarise_mesh(ixrarix.mte.Mesh mesh, string filename) {
    // Without validate, the native entry point uses its own default.
    bool ret = mte_csharpPINVOKE.summarise_mesh__SWIG_1(ixrarix.mte.Mesh.getCPtr(mesh), filename);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static bool get_facet_info(int handle, ixrarix.mte.geometry.Face facet, ixrarix.mte.geometry.Solid solid, ixrarix.mte.FacetInfo info) {
    // info is passed as a native pointer for the call to work on. The bool comes back with no
    // pending-exception check.
    bool ret = mte_csharpPINVOKE.get_facet_info(handle, (int)facet, (int)solid, ixrarix.mte.FacetInfo.getCPtr(info));
    return ret;
  }

  public static bool get_solid_info(int handle, ixrarix.mte.geometry.Solid solid, ixrarix.mte.SolidInfo info) {
    // Same pattern for a solid, with no pending check.
    bool ret = mte_csharpPINVOKE.get_solid_info(handle, (int)solid, ixrarix.mte.SolidInfo.getCPtr(info));
    return ret;
  }

  public static bool get_group_info(int handle, ixrarix.mte.geometry.Group group, ixrarix.mte.GroupInfo info) {
    // Same pattern for a group.
    bool ret = mte_csharpPINVOKE.get_group_info(handle, (int)group, ixrarix.mte.GroupInfo.getCPtr(info));
    return ret;
  }

  public static void finish_geometry_engine(int handle) {
    // Takes only the handle and returns nothing, so any outcome of the native call is not reported
    // back.
    mte_csharpPINVOKE.finish_geometry_engine(handle);
  }

  public static uint iNaN {
    get {
      // Fetched from native code on each access, like the other static values.
      return mte_csharpPINVOKE.iNaN_get();
    } 
  }

  public static bool select_carbon_emission_region(ixrarix.mte.project.DataStore store, double latitude_north, double longitude_east) {
    // Sends the store and coordinates, and returns the native bool with no pending-exception
    // check.
    bool ret = mte_csharpPINVOKE.select_carbon_emission_region(ixrarix.mte.project.DataStore.getCPtr(store), latitude_north, longitude_east);
    return ret;
  }

  public static ixrarix.mte.Key import_common_data_model(ixrarix.mte.project.DataStore store, string filename, ixrarix.mte.ImportSettings settings) {
    // The native call returns a long that is cast to Key. Elsewhere in this class a Key goes to
    // native code the other way, narrowed to int.
    long ret = mte_csharpPINVOKE.import_common_data_model__SWIG_0(ixrarix.mte.project.DataStore.getCPtr(store), filename, ixrarix.mte.ImportSettings.getCPtr(settings));
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return (ixrarix.mte.Key)ret;
  }

  public static ixrarix.mte.Key import_common_data_model(ixrarix.mte.project.DataStore store, string filename) {
    // Import without settings, through its own native entry point.
    long ret = mte_csharpPINVOKE.import_common_data_model__SWIG_1(ixrarix.mte.project.DataStore.getCPtr(store), filename);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return (ixrarix.mte.Key)ret;
  }

  public static ixrarix.mte.Key import_icljson(ixrarix.mte.project.DataStore store, string filename, ixrarix.mte.ImportSettings settings) {
    // Same long-to-Key return and ImportSettings pointer as import_common_data_model.
    long ret = mte_csharpPINVOKE.import_icljson__SWIG_0(ixrarix.mte.project.DataStore.getCPtr(store), filename, ixrarix.mte.ImportSettings.getCPtr(settings));
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return (ixrarix.mte.Key)ret;
  }

  public static ixrarix.mte.Key import_icljson(ixrarix.mte.project.DataStore store, string filename) {
    // Uses the settings-free native entry point, with the same pending check and Key cast.
    long ret = mte_csharpPINVOKE.import_icljson__SWIG_1(ixrarix.mte.project.DataStore.getCPtr(store), filename);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return (ixrarix.mte.Key)ret;
  }

}

}
