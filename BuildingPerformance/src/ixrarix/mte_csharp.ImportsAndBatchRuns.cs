/*
 * Provides static C# entry points that forward to native functions in mte_csharpPINVOKE. They
 * cover loading daily and user profiles, reading and exporting shading files, handling VE JSON,
 * and importing VE XML and gbXML into a DataStore, as well as driving batch simulation runs. Each
 * wrapper converts managed objects to native pointers with getCPtr and makes one native call. Most
 * wrappers then check SWIGPendingException so that an error raised during that call is rethrown
 * here as a managed exception. Batch work centres on the IBatchRunner handle returned by
 * create_batch_runner, which the task, run, cancel, query and shutdown methods all take.
 */
namespace ixrarix {
using System;

public partial class mte_csharp {
  /// <summary>
  /// Fills the caller's DailyProfileVector through its native pointer rather than returning a new
  /// collection, so the vector must already exist; the bool is the native call's own result.
  /// </summary>
  public static bool load_daily_profiles(string pdb_filename, ixrarix.std.DailyProfileVector daily_profiles) {
    bool ret = mte_csharpPINVOKE.load_daily_profiles(pdb_filename, ixrarix.std.DailyProfileVector.getCPtr(daily_profiles));
    // The pending check runs after the native call returns, so an error recorded during the call
    // is thrown here and ret is never returned in that case.
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// units crosses the boundary as its int value, so the numeric values of UnitsType must match
  /// what the native side expects; the returned string comes straight from native code.
  /// </summary>
  public static string create_user_profile(ixrarix.mte.project.DataStore store, string alias, ixrarix.mte.profiles.UnitsType units, string input) {
    string ret = mte_csharpPINVOKE.create_user_profile(ixrarix.mte.project.DataStore.getCPtr(store), alias, (int)units, input);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Shading constants are properties, so each read calls the native getter again instead of
  /// caching a value like the readonly version fields further down.
  /// </summary>
  public static double shd_invalid_area {
    get {
      return mte_csharpPINVOKE.shd_invalid_area_get();
    } 
  }

  public static double shd_zero_area {
    get {
      return mte_csharpPINVOKE.shd_zero_area_get();
    } 
  }

  /// <summary>
  /// Exposed as uint, matching the unsigned native index type it is compared against in shading
  /// data.
  /// </summary>
  public static uint shd_no_index {
    get {
      return mte_csharpPINVOKE.shd_no_index_get();
    } 
  }

  /// <summary>
  /// The native result is wrapped in a new ShdFile with true as the second constructor argument,
  /// whereas the IBatchRunner wrappers below pass false; keep that distinction when adding similar
  /// wrappers.
  /// </summary>
  public static ixrarix.mte.suncast.ShdFile read_shd_file(string filename) {
    ixrarix.mte.suncast.ShdFile ret = new ixrarix.mte.suncast.ShdFile(mte_csharpPINVOKE.read_shd_file(filename), true);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Passes the existing ShdFile's pointer, so the object read by read_shd_file can be handed in
  /// directly.
  /// </summary>
  public static bool write_shd_to_csv(string filename, ixrarix.mte.suncast.ShdFile shd_file) {
    bool ret = mte_csharpPINVOKE.write_shd_to_csv(filename, ixrarix.mte.suncast.ShdFile.getCPtr(shd_file));
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns whatever path string the native lookup produces for filename; callers can pass it on
  /// to import_ve_json, compile_ve_json or extract_ve_json.
  /// </summary>
  public static string locate_ve_json(string filename) {
    string ret = mte_csharpPINVOKE.locate_ve_json(filename);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Imports into the given store using the options object's native pointer; the three VE JSON
  /// operations share VeJsonOpts, so one options instance can be reused across them.
  /// </summary>
  public static bool import_ve_json(ixrarix.mte.project.DataStore store, string filename, ixrarix.mte.VeJsonOpts opts) {
    bool ret = mte_csharpPINVOKE.import_ve_json(ixrarix.mte.project.DataStore.getCPtr(store), filename, ixrarix.mte.VeJsonOpts.getCPtr(opts));
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static bool compile_ve_json(string filename, ixrarix.mte.VeJsonOpts opts) {
    bool ret = mte_csharpPINVOKE.compile_ve_json(filename, ixrarix.mte.VeJsonOpts.getCPtr(opts));
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static bool extract_ve_json(string filename, ixrarix.mte.VeJsonOpts opts) {
    bool ret = mte_csharpPINVOKE.extract_ve_json(filename, ixrarix.mte.VeJsonOpts.getCPtr(opts));
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns the native classification of the file as a string, which callers can use to choose
  /// between import_vexml and import_gbxml.
  /// </summary>
  public static string probe_xml_type(string filename) {
    string ret = mte_csharpPINVOKE.probe_xml_type(filename);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The native call returns a long that is cast to Key; the pending check happens before the cast
  /// result is returned.
  /// </summary>
  public static ixrarix.mte.Key import_vexml(ixrarix.mte.project.DataStore store, string filename, ixrarix.mte.ImportSettings settings) {
    long ret = mte_csharpPINVOKE.import_vexml__SWIG_0(ixrarix.mte.project.DataStore.getCPtr(store), filename, ixrarix.mte.ImportSettings.getCPtr(settings));
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return (ixrarix.mte.Key)ret;
  }

  /// <summary>
  /// Same as the settings overload but calls a separate native entry point that takes no
  /// ImportSettings.
  /// </summary>
  public static ixrarix.mte.Key import_vexml(ixrarix.mte.project.DataStore store, string filename) {
    long ret = mte_csharpPINVOKE.import_vexml__SWIG_1(ixrarix.mte.project.DataStore.getCPtr(store), filename);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return (ixrarix.mte.Key)ret;
  }

  /// <summary>
  /// Overload taking document text with an explicit string_length instead of a file name; it has no
  /// pending-exception check, so the Key from native code is returned as-is.
  /// </summary>
  public static ixrarix.mte.Key import_vexml(ixrarix.mte.project.DataStore store, string vexml, uint string_length) {
    ixrarix.mte.Key ret = (ixrarix.mte.Key)mte_csharpPINVOKE.import_vexml__SWIG_2(ixrarix.mte.project.DataStore.getCPtr(store), vexml, string_length);
    return ret;
  }

  public static ixrarix.mte.Key import_gbxml(ixrarix.mte.project.DataStore store, string filename, ixrarix.mte.ImportSettings settings) {
    long ret = mte_csharpPINVOKE.import_gbxml__SWIG_0(ixrarix.mte.project.DataStore.getCPtr(store), filename, ixrarix.mte.ImportSettings.getCPtr(settings));
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return (ixrarix.mte.Key)ret;
  }

  public static ixrarix.mte.Key import_gbxml(ixrarix.mte.project.DataStore store, string filename) {
    long ret = mte_csharpPINVOKE.import_gbxml__SWIG_1(ixrarix.mte.project.DataStore.getCPtr(store), filename);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return (ixrarix.mte.Key)ret;
  }

  /// <summary>
  /// Mirrors the in-memory import_vexml overload for gbXML text, also without a pending-exception
  /// check.
  /// </summary>
  public static ixrarix.mte.Key import_gbxml(ixrarix.mte.project.DataStore store, string gbxml, uint string_length) {
    ixrarix.mte.Key ret = (ixrarix.mte.Key)mte_csharpPINVOKE.import_gbxml__SWIG_2(ixrarix.mte.project.DataStore.getCPtr(store), gbxml, string_length);
    return ret;
  }

  /// <summary>
  /// Full overload; each shorter overload below drops trailing parameters and calls its own native
  /// entry point rather than forwarding here.
  /// </summary>
  public static ixrarix.mte.IBatchRunner create_batch_runner(uint num_cores, string apache_path, ixrarix.mte.SemanticVersion apache_version, string mte_path, ixrarix.mte.IBatchProgress progress_reporter, uint max_buildings_per_sim) {
    IntPtr cPtr = mte_csharpPINVOKE.create_batch_runner__SWIG_0(num_cores, apache_path, ixrarix.mte.SemanticVersion.getCPtr(apache_version), mte_path, ixrarix.mte.IBatchProgress.getCPtr(progress_reporter), max_buildings_per_sim);
    // A zero native pointer becomes null, so callers must test the result before passing it to
    // add_apsim_task or run_tasks.
    ixrarix.mte.IBatchRunner ret = (cPtr == IntPtr.Zero) ? null : new ixrarix.mte.IBatchRunner(cPtr, false);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Omits max_buildings_per_sim, leaving that value to the native entry point.
  /// </summary>
  public static ixrarix.mte.IBatchRunner create_batch_runner(uint num_cores, string apache_path, ixrarix.mte.SemanticVersion apache_version, string mte_path, ixrarix.mte.IBatchProgress progress_reporter) {
    IntPtr cPtr = mte_csharpPINVOKE.create_batch_runner__SWIG_1(num_cores, apache_path, ixrarix.mte.SemanticVersion.getCPtr(apache_version), mte_path, ixrarix.mte.IBatchProgress.getCPtr(progress_reporter));
    ixrarix.mte.IBatchRunner ret = (cPtr == IntPtr.Zero) ? null : new ixrarix.mte.IBatchRunner(cPtr, false);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Omits both progress_reporter and max_buildings_per_sim.
  /// </summary>
  public static ixrarix.mte.IBatchRunner create_batch_runner(uint num_cores, string apache_path, ixrarix.mte.SemanticVersion apache_version, string mte_path) {
    IntPtr cPtr = mte_csharpPINVOKE.create_batch_runner__SWIG_2(num_cores, apache_path, ixrarix.mte.SemanticVersion.getCPtr(apache_version), mte_path);
    ixrarix.mte.IBatchRunner ret = (cPtr == IntPtr.Zero) ? null : new ixrarix.mte.IBatchRunner(cPtr, false);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Takes the same handle as the other batch methods; its bool comes from native code with no
  /// pending-exception check.
  /// </summary>
  public static bool shutdown_batch_runner(ixrarix.mte.IBatchRunner batch_runner) {
    bool ret = mte_csharpPINVOKE.shutdown_batch_runner(ixrarix.mte.IBatchRunner.getCPtr(batch_runner));
    return ret;
  }

  /// <summary>
  /// Queues one task on the runner, pairing simulation options with import options; a pending
  /// native exception is rethrown before the bool is returned.
  /// </summary>
  public static bool add_apsim_task(ixrarix.mte.IBatchRunner batch, ixrarix.mte.ApacheSimulationOptions apache_sim_options, ixrarix.mte.BatchImportOptions import_options) {
    bool ret = mte_csharpPINVOKE.add_apsim_task(ixrarix.mte.IBatchRunner.getCPtr(batch), ixrarix.mte.ApacheSimulationOptions.getCPtr(apache_sim_options), ixrarix.mte.BatchImportOptions.getCPtr(import_options));
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The native int is cast to StatusCode, so the enum's numeric values must stay aligned with the
  /// native codes.
  /// </summary>
  public static ixrarix.mte.StatusCode run_tasks(ixrarix.mte.IBatchRunner batch) {
    ixrarix.mte.StatusCode ret = (ixrarix.mte.StatusCode)mte_csharpPINVOKE.run_tasks(ixrarix.mte.IBatchRunner.getCPtr(batch));
    return ret;
  }

  /// <summary>
  /// Returns nothing and has no pending-exception check, so callers learn the outcome only through
  /// has_error, get_error or run_tasks.
  /// </summary>
  public static void cancel_tasks(ixrarix.mte.IBatchRunner batch) {
    mte_csharpPINVOKE.cancel_tasks(ixrarix.mte.IBatchRunner.getCPtr(batch));
  }

  /// <summary>
  /// Reports the runner's task count as an unsigned value straight from native code.
  /// </summary>
  public static uint num_tasks(ixrarix.mte.IBatchRunner batch) {
    uint ret = mte_csharpPINVOKE.num_tasks(ixrarix.mte.IBatchRunner.getCPtr(batch));
    return ret;
  }

  /// <summary>
  /// has_error and get_error read the runner's error state separately; get_error's text is only
  /// meaningful alongside has_error's answer.
  /// </summary>
  public static bool has_error(ixrarix.mte.IBatchRunner batch) {
    bool ret = mte_csharpPINVOKE.has_error(ixrarix.mte.IBatchRunner.getCPtr(batch));
    return ret;
  }

  public static string get_error(ixrarix.mte.IBatchRunner batch) {
    string ret = mte_csharpPINVOKE.get_error(ixrarix.mte.IBatchRunner.getCPtr(batch));
    return ret;
  }

  /// <summary>
  /// These static readonly fields call their native getters at most once, during type
  /// initialization, so the values stay fixed for the rest of the process.
  /// </summary>
  public static readonly string MTE_PROJECT_INFO = mte_csharpPINVOKE.MTE_PROJECT_INFO_get();
  public static readonly string MTE_PROJECT_LINK = mte_csharpPINVOKE.MTE_PROJECT_LINK_get();
  public static readonly string MTE_VERSION_TEXT = mte_csharpPINVOKE.MTE_VERSION_TEXT_get();
  public static readonly int MTE_VERSION_MAJOR = mte_csharpPINVOKE.MTE_VERSION_MAJOR_get();
  public static readonly int MTE_VERSION_MINOR = mte_csharpPINVOKE.MTE_VERSION_MINOR_get();
  public static readonly int MTE_VERSION_PATCH = mte_csharpPINVOKE.MTE_VERSION_PATCH_get();
  public static readonly string MTE_APACHE_VERSION_TEXT = mte_csharpPINVOKE.MTE_APACHE_VERSION_TEXT_get();
  public static readonly int MTE_APACHE_VERSION_MAJOR = mte_csharpPINVOKE.MTE_APACHE_VERSION_MAJOR_get();
  public static readonly int MTE_APACHE_VERSION_MINOR = mte_csharpPINVOKE.MTE_APACHE_VERSION_MINOR_get();
  public static readonly int MTE_APACHE_VERSION_PATCH = mte_csharpPINVOKE.MTE_APACHE_VERSION_PATCH_get();
  public static readonly string MTE_RADIANCE_VERSION_TEXT = mte_csharpPINVOKE.MTE_RADIANCE_VERSION_TEXT_get();
  public static readonly int MTE_RADIANCE_VERSION_MAJOR = mte_csharpPINVOKE.MTE_RADIANCE_VERSION_MAJOR_get();
  public static readonly int MTE_RADIANCE_VERSION_MINOR = mte_csharpPINVOKE.MTE_RADIANCE_VERSION_MINOR_get();
  public static readonly int MTE_RADIANCE_VERSION_PATCH = mte_csharpPINVOKE.MTE_RADIANCE_VERSION_PATCH_get();
  public static readonly string MTE_SUNCAST_VERSION_TEXT = mte_csharpPINVOKE.MTE_SUNCAST_VERSION_TEXT_get();
  public static readonly int MTE_SUNCAST_VERSION_MAJOR = mte_csharpPINVOKE.MTE_SUNCAST_VERSION_MAJOR_get();
  public static readonly int MTE_SUNCAST_VERSION_MINOR = mte_csharpPINVOKE.MTE_SUNCAST_VERSION_MINOR_get();
  public static readonly int MTE_SUNCAST_VERSION_PATCH = mte_csharpPINVOKE.MTE_SUNCAST_VERSION_PATCH_get();

  /// <summary>
  /// Unlike the version fields, this is a property and queries native code on every read.
  /// </summary>
  public static uint latest_performance_year {
    get {
      return mte_csharpPINVOKE.latest_performance_year_get();
    } 
  }

}

}
