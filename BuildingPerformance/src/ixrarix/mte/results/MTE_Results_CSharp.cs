/*
 * Exposes simulation results from native code to .NET. Each wrapper class holds a native pointer
 * plus an ownership flag and forwards its properties and methods to mte_csharpPINVOKE entry
 * points. A ResultsManager is set up with requested variables and options, loads or looks up
 * results by simulation id, and fills caller-supplied ResultsInfo, ResultsOutput or
 * ModelSpaceInfoArray objects, mostly reporting success as a bool. ResultsOutput holds
 * OneResultOutput entries whose DoubleVector values the extension methods scan and format as text.
 * ProgressReporter turns native progress callbacks into a .NET event and a console line, and
 * returns its Cancel flag from each callback.
 */
namespace ixrarix.mte.results {
  using System;
  using System.Runtime.InteropServices;
  using ixrarix.mte;
  using ixrarix.mte.project;
  using System;
  using System.Collections.Generic;
  using System.Linq;
  using System.Text;
  using ixrarix.std;

/// <summary>
/// Overrides the two progress callbacks of ProgressReporterBase. Both raise ProgressUpdate first,
/// then write to the console, then return Cancel, so a subscriber that sets Cancel inside its
/// handler changes the value returned from that same call.
/// </summary>
public class ProgressReporter : ixrarix.mte.ProgressReporterBase {
  /// <summary>
  /// Nullable event; with no subscribers the ?.Invoke calls are skipped and only the console line
  /// is written.
  /// </summary>
  public event EventHandler<ProgressEventArgs>? ProgressUpdate;
  /// <summary>
  /// Returned unchanged from each callback and never reset here, so once set to true every later
  /// callback also returns true until the caller sets it back.
  /// </summary>
  public bool Cancel { get; set; }
  /// <summary>
  /// Carries no simulation id, so the raised ProgressEventArgs keeps SimulationId at its default of
  /// 0.
  /// </summary>
  public override bool progress_update(ixrarix.mte.SimulationStage sim_stage, int sim_progress) {
		this.ProgressUpdate?.Invoke(this, new ProgressEventArgs() { SimulationStage=sim_stage, SimulationProgress=sim_progress});
    Console.WriteLine($"[PROGRESS]: {sim_stage} - {sim_progress}%");
		return this.Cancel;
	}
  /// <summary>
  /// Same flow as progress_update, but also copies simulation_id into the event args and the
  /// console line; for example, id 3 at 40% prints "sim id 3, &lt;stage&gt; - 40%".
  /// </summary>
  public override bool progress_update_2(ixrarix.mte.SimulationStage sim_stage, int sim_progress, uint simulation_id) {
		this.ProgressUpdate?.Invoke(this, new ProgressEventArgs() { SimulationStage=sim_stage, SimulationProgress=sim_progress, SimulationId=simulation_id });
    Console.WriteLine($"[PROGRESS]: sim id {simulation_id}, {sim_stage} - {sim_progress}%");
		return this.Cancel;
	}
}

/// <summary>
/// Event payload; the defaults SimNotStarted and -1 are seen only on instances built without those
/// properties set, since both callbacks above set stage and progress.
/// </summary>
public class ProgressEventArgs : EventArgs {
  public SimulationStage SimulationStage { get; set; } = SimulationStage.SimNotStarted;
  /// <summary>
  /// -1 marks progress not yet reported; real values come from sim_progress.
  /// </summary>
  public int SimulationProgress { get; set; } = -1;
  public uint SimulationId { get; set; }
}


  /// <summary>
  /// csharp class with extension methods
  /// </summary>
  public static class ResultsApiExtensions
  {
    /// <summary>
    /// Returns true when every value equals 0.0, including for an empty vector, where the loop
    /// never runs. The comparison is exact: -0.0 counts as zero, while NaN or a tiny value such as
    /// 1e-12 makes it return false at the first such element.
    /// </summary>
    public static bool ResultsAllZero(this OneResultOutput simulationResult) {
      foreach(var v in simulationResult.data_values) {
        if (v != 0.0) { 
          return false; 
        }
      }
      return true;
    }

    /// <summary>
    /// Formats one result as "&lt;variable_path&gt;: " followed by "all zero", the first ten
    /// values, or all values, each with three decimals in the current culture. For 12 values the
    /// text ends with the tenth value and "... (12 values)"; for exactly 10 values all ten are
    /// listed without a count.
    /// </summary>
    public static string SummaryString(this OneResultOutput simulationResult) {
      var sb = new StringBuilder();
      sb.Append($"{simulationResult.variable.variable_path}: ");
      // Checked before the count, so a long vector of zeros and an empty vector both print "all
      // zero".
      if (simulationResult.ResultsAllZero()) {
        sb.Append("all zero");
        return sb.ToString();
      }
      else if (simulationResult.data_values.Count > 10){
        // Take(10) keeps the first ten in order; for example, 1.23456 prints as 1.235.
        sb.Append(string.Join(", ", simulationResult.data_values.Take(10).Select(d => $"{d:F3}")));
        sb.Append($"... ({simulationResult.data_values.Count} values)");
        return sb.ToString();
      }
      else {
        sb.Append(string.Join(", ", simulationResult.data_values.Select(d => $"{d:F3}")));
        return sb.ToString();
      }
    }

    /// <summary>
    /// Builds a header line with the simulation id, then one line for each entry of result_values,
    /// using the single-result SummaryString. With ignoreAllZeros set, entries whose values are all
    /// zero or empty are left out, so the output may be only the header.
    /// </summary>
    public static string SummaryString(this ResultsOutput results, bool ignoreAllZeros = false) {
      var sb = new StringBuilder();
      sb.AppendLine($"Results for simulation id {results.simulation_id}");
      if (ignoreAllZeros) {
        foreach(var r in results.result_values) {
          if (!r.ResultsAllZero()) {
            sb.AppendLine(r?.SummaryString());
          }
        }
        return sb.ToString();
      }
      else {
        foreach(var r in results.result_values) {
          // r?. turns a null entry into a null string, and AppendLine(null) writes only a line
          // break.
          sb.AppendLine(r?.SummaryString());
        }
        return sb.ToString();
      }
    }

    /// <summary>
    /// Return list of variable names in ResultsInfo
    /// </summary>
    public static List<string> VariableNames(this ResultsInfo info) {
      // Copies variable_path of each entry in order, so the duplicates and ordering of
      // info.variables are kept; an empty variables array gives an empty list.
      var variables = new List<string>();
      foreach(var v in info.variables) {
        variables.Add(v.variable_path);
      }
      return variables;
    }

    /// <summary>
    /// Return true if ResultsInfo has a variable with the specified name.
    /// </summary>
    public static bool HaveVariable(this ResultsInfo info, string varName) {
      // Linear scan with an ordinal, case-insensitive comparison, so "Zone Temp" matches "zone
      // temp"; stops at the first match.
      foreach(var v in info.variables) {
        if (v.variable_path.Equals(varName, StringComparison.OrdinalIgnoreCase)) {
          return true;
        }
      }
      return false;
    }
  }

/// <summary>
/// Wraps one native ModelSpaceInfo; each property reads or writes the native field through
/// mte_csharpPINVOKE on every access, so no value is cached on the .NET side.
/// </summary>
public class ModelSpaceInfo : IDisposable {
  /// <summary>
  /// HandleRef pairs the native pointer with this wrapper, so the wrapper stays reachable until
  /// each native call that takes it returns; it becomes a zero handle after disposal.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True when this wrapper must pass the pointer to the native delete call on disposal; false for
  /// wrappers that property getters create around a member of another object.
  /// </summary>
  protected bool swigCMemOwn;

  /// <summary>
  /// cMemoryOwn decides whether Dispose will delete the native object; the public constructor
  /// passes true for a newly created one.
  /// </summary>
  internal ModelSpaceInfo(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Null maps to a zero handle, so callers can pass a null wrapper to native calls without a
  /// separate check.
  /// </summary>
  internal static HandleRef getCPtr(ModelSpaceInfo obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Hands ownership of the native object to the caller. The flag is cleared before Dispose, so
  /// Dispose only zeroes this wrapper's handle without deleting, and the original pointer is
  /// returned. Throws if this wrapper does not own the memory, and returns a zero handle for null.
  /// </summary>
  internal static HandleRef swigRelease(ModelSpaceInfo obj) {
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
  /// Finalizer path for wrappers that were never disposed explicitly; it goes through the same
  /// guarded Dispose(bool).
  /// </summary>
  ~ModelSpaceInfo() {
    Dispose(false);
  }

  /// <summary>
  /// After an explicit dispose the finalizer is suppressed, since the native object has already
  /// been handled.
  /// </summary>
  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  /// <summary>
  /// Under a lock on this, deletes the native object only if it is owned, then zeroes the handle.
  /// The zero check makes a second Dispose, or a Dispose after swigRelease, do nothing.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // The flag is cleared before the delete call, so no later path can try to delete the
          // same pointer again.
          swigCMemOwn = false;
          mte_csharpPINVOKE.delete_mte_results_ModelSpaceInfo(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

	/// <summary>
	/// Key crosses to and from native code as an int through casts.
	/// </summary>
	public Key space_id { 
    set {
      mte_csharpPINVOKE.mte_results_ModelSpaceInfo_space_id_set(swigCPtr, (int)value);
    } 
    get {
      Key ret = (Key)mte_csharpPINVOKE.mte_results_ModelSpaceInfo_space_id_get(swigCPtr);
      return ret;
    } 
  }

	public string guid { 
    set {
      mte_csharpPINVOKE.mte_results_ModelSpaceInfo_guid_set(swigCPtr, value);
      // Native string access can raise an error; it is surfaced here by rethrowing the pending
      // exception after the call returns.
      if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      string ret = mte_csharpPINVOKE.mte_results_ModelSpaceInfo_guid_get(swigCPtr);
      if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

	public double volume { 
    set {
      mte_csharpPINVOKE.mte_results_ModelSpaceInfo_volume_set(swigCPtr, value);
    } 
    get {
      double ret = mte_csharpPINVOKE.mte_results_ModelSpaceInfo_volume_get(swigCPtr);
      return ret;
    } 
  }

	public double floor_area { 
    set {
      mte_csharpPINVOKE.mte_results_ModelSpaceInfo_floor_area_set(swigCPtr, value);
    } 
    get {
      double ret = mte_csharpPINVOKE.mte_results_ModelSpaceInfo_floor_area_get(swigCPtr);
      return ret;
    } 
  }

  /// <summary>
  /// Creates a new native object and owns it, so this wrapper must be disposed or finalized to
  /// release it.
  /// </summary>
  public ModelSpaceInfo() : this(mte_csharpPINVOKE.new_mte_results_ModelSpaceInfo(), true) {
  }

}

/// <summary>
/// Wraps one native result entry: a SimulationVariable and its DoubleVector of values, as read by
/// the extension methods above.
/// </summary>
public class OneResultOutput : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal OneResultOutput(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(OneResultOutput obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  internal static HandleRef swigRelease(OneResultOutput obj) {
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

  ~OneResultOutput() {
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
          mte_csharpPINVOKE.delete_mte_results_OneResultOutput(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

	/// <summary>
	/// The setter passes the value's handle to native code. The getter wraps the native member
	/// without ownership, so disposing the returned SimulationVariable never deletes it, and a zero
	/// pointer gives null.
	/// </summary>
	public SimulationVariable variable { 
    set {
      mte_csharpPINVOKE.mte_results_OneResultOutput_variable_set(swigCPtr, SimulationVariable.getCPtr(value));
    } 
    get {
      IntPtr cPtr = mte_csharpPINVOKE.mte_results_OneResultOutput_variable_get(swigCPtr);
      SimulationVariable ret = (cPtr == IntPtr.Zero) ? null : new SimulationVariable(cPtr, false);
      return ret;
    } 
  }

	/// <summary>
	/// The getter builds a new non-owning DoubleVector on every access, and SummaryString reads
	/// this property several times for one entry.
	/// </summary>
	public DoubleVector data_values { 
    set {
      mte_csharpPINVOKE.mte_results_OneResultOutput_data_values_set(swigCPtr, DoubleVector.getCPtr(value));
    } 
    get {
      IntPtr cPtr = mte_csharpPINVOKE.mte_results_OneResultOutput_data_values_get(swigCPtr);
      DoubleVector ret = (cPtr == IntPtr.Zero) ? null : new DoubleVector(cPtr, false);
      return ret;
    } 
  }

  public OneResultOutput() : this(mte_csharpPINVOKE.new_mte_results_OneResultOutput(), true) {
  }

}

/// <summary>
/// Wraps native metadata for one simulation's results: id, options, available variables and space
/// ids, filled in by ResultsManager.get_results_info.
/// </summary>
public class ResultsInfo : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal ResultsInfo(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(ResultsInfo obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  internal static HandleRef swigRelease(ResultsInfo obj) {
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

  ~ResultsInfo() {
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
          mte_csharpPINVOKE.delete_mte_results_ResultsInfo(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

	public uint simulation_id { 
    set {
      mte_csharpPINVOKE.mte_results_ResultsInfo_simulation_id_set(swigCPtr, value);
    } 
    get {
      uint ret = mte_csharpPINVOKE.mte_results_ResultsInfo_simulation_id_get(swigCPtr);
      return ret;
    } 
  }

	public SimOptions sim_opts { 
    set {
      mte_csharpPINVOKE.mte_results_ResultsInfo_sim_opts_set(swigCPtr, SimOptions.getCPtr(value));
    } 
    get {
      IntPtr cPtr = mte_csharpPINVOKE.mte_results_ResultsInfo_sim_opts_get(swigCPtr);
      SimOptions ret = (cPtr == IntPtr.Zero) ? null : new SimOptions(cPtr, false);
      return ret;
    } 
  }

	/// <summary>
	/// Read by the VariableNames and HaveVariable extensions; each get returns a fresh non-owning
	/// wrapper.
	/// </summary>
	public SimulationVariablesArray variables { 
    set {
      mte_csharpPINVOKE.mte_results_ResultsInfo_variables_set(swigCPtr, SimulationVariablesArray.getCPtr(value));
    } 
    get {
      IntPtr cPtr = mte_csharpPINVOKE.mte_results_ResultsInfo_variables_get(swigCPtr);
      SimulationVariablesArray ret = (cPtr == IntPtr.Zero) ? null : new SimulationVariablesArray(cPtr, false);
      return ret;
    } 
  }

	public KeyVector space_ids { 
    set {
      mte_csharpPINVOKE.mte_results_ResultsInfo_space_ids_set(swigCPtr, KeyVector.getCPtr(value));
    } 
    get {
      IntPtr cPtr = mte_csharpPINVOKE.mte_results_ResultsInfo_space_ids_get(swigCPtr);
      KeyVector ret = (cPtr == IntPtr.Zero) ? null : new KeyVector(cPtr, false);
      return ret;
    } 
  }

  public ResultsInfo() : this(mte_csharpPINVOKE.new_mte_results_ResultsInfo(), true) {
  }

}

/// <summary>
/// Wraps the native results manager. Most queries take a simulation id and a caller-created output
/// object whose handle is passed to native code. They return the native bool and rethrow any
/// pending native exception first.
/// </summary>
public class ResultsManager : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal ResultsManager(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(ResultsManager obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  internal static HandleRef swigRelease(ResultsManager obj) {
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

  ~ResultsManager() {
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
          mte_csharpPINVOKE.delete_mte_results_ResultsManager(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public ResultsManager() : this(mte_csharpPINVOKE.new_mte_results_ResultsManager(), true) {
  }

  /// <summary>
  /// Adds a name to the requested-variable list; clear_request_variables empties it.
  /// </summary>
  public void add_request_variable(string variable_name) {
    mte_csharpPINVOKE.mte_results_ResultsManager_add_request_variable(swigCPtr, variable_name);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public void clear_request_variables() {
    mte_csharpPINVOKE.mte_results_ResultsManager_clear_request_variables(swigCPtr);
  }

  /// <summary>
  /// Unlike the property getters, wraps the returned array with ownership true, so the caller
  /// should dispose it to release its native memory.
  /// </summary>
  public SimulationVariablesArray requested_simulation_variables() {
    SimulationVariablesArray ret = new SimulationVariablesArray(mte_csharpPINVOKE.mte_results_ResultsManager_requested_simulation_variables(swigCPtr), true);
    return ret;
  }

  /// <summary>
  /// result_info is passed through getCPtr, so a null wrapper reaches native code as a zero handle.
  /// </summary>
  public bool get_results_info(uint simulation_id, ResultsInfo result_info) {
    bool ret = mte_csharpPINVOKE.mte_results_ResultsManager_get_results_info(swigCPtr, simulation_id, ResultsInfo.getCPtr(result_info));
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Two overloads: one for all variables, one narrowed to a single variable_name; both fill result
  /// for simulation_id.
  /// </summary>
  public bool get_results(uint simulation_id, ResultsOutput result) {
    bool ret = mte_csharpPINVOKE.mte_results_ResultsManager_get_results__SWIG_0(swigCPtr, simulation_id, ResultsOutput.getCPtr(result));
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool get_results(uint simulation_id, string variable_name, ResultsOutput result) {
    bool ret = mte_csharpPINVOKE.mte_results_ResultsManager_get_results__SWIG_1(swigCPtr, simulation_id, variable_name, ResultsOutput.getCPtr(result));
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Four overloads select the space by Key, cast to int, or by guid string, optionally narrowed to
  /// one variable.
  /// </summary>
  public bool get_space_results(uint simulation_id, Key space_id, ResultsOutput result) {
    bool ret = mte_csharpPINVOKE.mte_results_ResultsManager_get_space_results__SWIG_0(swigCPtr, simulation_id, (int)space_id, ResultsOutput.getCPtr(result));
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool get_space_results(uint simulation_id, string space_guid, ResultsOutput result) {
    bool ret = mte_csharpPINVOKE.mte_results_ResultsManager_get_space_results__SWIG_1(swigCPtr, simulation_id, space_guid, ResultsOutput.getCPtr(result));
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool get_space_results(uint simulation_id, Key space_id, string variable_name, ResultsOutput result) {
    bool ret = mte_csharpPINVOKE.mte_results_ResultsManager_get_space_results__SWIG_2(swigCPtr, simulation_id, (int)space_id, variable_name, ResultsOutput.getCPtr(result));
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool get_space_results(uint simulation_id, string space_guid, string variable_name, ResultsOutput result) {
    bool ret = mte_csharpPINVOKE.mte_results_ResultsManager_get_space_results__SWIG_3(swigCPtr, simulation_id, space_guid, variable_name, ResultsOutput.getCPtr(result));
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Converts the native int result to Key. The reverse lookup, get_space_guid_for_id, reports
  /// success as a bool and returns the guid through an out parameter.
  /// </summary>
  public Key get_space_id_for_guid(uint simulation_id, string space_guid) {
    Key ret = (Key)mte_csharpPINVOKE.mte_results_ResultsManager_get_space_id_for_guid(swigCPtr, simulation_id, space_guid);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool get_space_guid_for_id(uint simulation_id, Key space_id, out string guid) {
    bool ret = mte_csharpPINVOKE.mte_results_ResultsManager_get_space_guid_for_id(swigCPtr, simulation_id, (int)space_id, out guid);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Fills the caller's ModelSpaceInfoArray for the given simulation; the array is passed by handle
  /// like the other output objects.
  /// </summary>
  public bool get_all_space_info(uint simulation_id, ModelSpaceInfoArray space_info) {
    bool ret = mte_csharpPINVOKE.mte_results_ResultsManager_get_all_space_info(swigCPtr, simulation_id, ModelSpaceInfoArray.getCPtr(space_info));
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// clear_results targets one simulation id; clear_all_results takes no id.
  /// </summary>
  public void clear_results(uint simulation_id) {
    mte_csharpPINVOKE.mte_results_ResultsManager_clear_results(swigCPtr, simulation_id);
  }

  public void clear_all_results() {
    mte_csharpPINVOKE.mte_results_ResultsManager_clear_all_results(swigCPtr);
  }

  /// <summary>
  /// These option setters pass their values straight through; the enum options below are sent as
  /// int casts.
  /// </summary>
  public void set_number_of_results_to_keep(uint count) {
    mte_csharpPINVOKE.mte_results_ResultsManager_set_number_of_results_to_keep(swigCPtr, count);
  }

  public void set_data_loading_option(DataLoadingOption load_option) {
    mte_csharpPINVOKE.mte_results_ResultsManager_set_data_loading_option(swigCPtr, (int)load_option);
  }

  public void set_results_file_option(ResultsFileOption file_option) {
    mte_csharpPINVOKE.mte_results_ResultsManager_set_results_file_option(swigCPtr, (int)file_option);
  }

  /// <summary>
  /// Two overloads, with or without a model_db_file path; each passes simulation_id and the file
  /// names to native code and returns its bool.
  /// </summary>
  public bool load_results_file(uint simulation_id, string h5_filename, string model_db_file) {
    bool ret = mte_csharpPINVOKE.mte_results_ResultsManager_load_results_file__SWIG_0(swigCPtr, simulation_id, h5_filename, model_db_file);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool load_results_file(uint simulation_id, string h5_filename) {
    bool ret = mte_csharpPINVOKE.mte_results_ResultsManager_load_results_file__SWIG_1(swigCPtr, simulation_id, h5_filename);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

/// <summary>
/// Wraps a native results set: the simulation id, error and source-file strings, options, and the
/// array of per-variable entries read by the SummaryString extension.
/// </summary>
public class ResultsOutput : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal ResultsOutput(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(ResultsOutput obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  internal static HandleRef swigRelease(ResultsOutput obj) {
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

  ~ResultsOutput() {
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
          mte_csharpPINVOKE.delete_mte_results_ResultsOutput(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

	public uint simulation_id { 
    set {
      mte_csharpPINVOKE.mte_results_ResultsOutput_simulation_id_set(swigCPtr, value);
    } 
    get {
      uint ret = mte_csharpPINVOKE.mte_results_ResultsOutput_simulation_id_get(swigCPtr);
      return ret;
    } 
  }

	/// <summary>
	/// String members rethrow any pending native exception after each get or set.
	/// </summary>
	public string error_message { 
    set {
      mte_csharpPINVOKE.mte_results_ResultsOutput_error_message_set(swigCPtr, value);
      if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      string ret = mte_csharpPINVOKE.mte_results_ResultsOutput_error_message_get(swigCPtr);
      if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

	public string source_file { 
    set {
      mte_csharpPINVOKE.mte_results_ResultsOutput_source_file_set(swigCPtr, value);
      if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      string ret = mte_csharpPINVOKE.mte_results_ResultsOutput_source_file_get(swigCPtr);
      if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

	public SimOptions sim_opts { 
    set {
      mte_csharpPINVOKE.mte_results_ResultsOutput_sim_opts_set(swigCPtr, SimOptions.getCPtr(value));
    } 
    get {
      IntPtr cPtr = mte_csharpPINVOKE.mte_results_ResultsOutput_sim_opts_get(swigCPtr);
      SimOptions ret = (cPtr == IntPtr.Zero) ? null : new SimOptions(cPtr, false);
      return ret;
    } 
  }

	/// <summary>
	/// Each get returns a new non-owning wrapper over the native array, so disposing it never
	/// deletes the entries.
	/// </summary>
	public ResultsOutputArray result_values { 
    set {
      mte_csharpPINVOKE.mte_results_ResultsOutput_result_values_set(swigCPtr, ResultsOutputArray.getCPtr(value));
    } 
    get {
      IntPtr cPtr = mte_csharpPINVOKE.mte_results_ResultsOutput_result_values_get(swigCPtr);
      ResultsOutputArray ret = (cPtr == IntPtr.Zero) ? null : new ResultsOutputArray(cPtr, false);
      return ret;
    } 
  }

  public ResultsOutput() : this(mte_csharpPINVOKE.new_mte_results_ResultsOutput(), true) {
  }

}

/// <summary>
/// Wraps a native pair of unsigned start and count values; both are read and written straight
/// through to native code on each access.
/// </summary>
public class ResultsPosition : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal ResultsPosition(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(ResultsPosition obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  internal static HandleRef swigRelease(ResultsPosition obj) {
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

  ~ResultsPosition() {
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
          mte_csharpPINVOKE.delete_mte_results_ResultsPosition(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

	public uint start { 
    set {
      mte_csharpPINVOKE.mte_results_ResultsPosition_start_set(swigCPtr, value);
    } 
    get {
      uint ret = mte_csharpPINVOKE.mte_results_ResultsPosition_start_get(swigCPtr);
      return ret;
    } 
  }

	public uint count { 
    set {
      mte_csharpPINVOKE.mte_results_ResultsPosition_count_set(swigCPtr, value);
    } 
    get {
      uint ret = mte_csharpPINVOKE.mte_results_ResultsPosition_count_get(swigCPtr);
      return ret;
    } 
  }

  public ResultsPosition() : this(mte_csharpPINVOKE.new_mte_results_ResultsPosition(), true) {
  }

}

}
