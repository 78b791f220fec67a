/*
 * Exposes the fields of a native SolarAnalysisOptions object. Each property forwards its get or
 * set to a matching mte_csharpPINVOKE function using swigCPtr, so values live only on the native
 * side, and a disposed wrapper passes a zero handle. Ownership follows swigCMemOwn: the public
 * constructor owns a new native object, swigRelease hands it to the caller, and Dispose or the
 * finalizer deletes it at most once. No accessor here checks for a pending native exception. Enum
 * properties are converted through int or byte, matching what each native function takes.
 */
namespace ixrarix.mte.project {
  /// \ingroup  ixrarix_mte_project
  public class SolarAnalysisOptions : System.IDisposable {
    /// <summary>
    /// HandleRef keeps this wrapper alive for the duration of each native call, so finalization
    /// cannot free the object mid-call. It becomes a zero handle after Dispose or swigRelease.
    /// </summary>
    private System.Runtime.InteropServices.HandleRef swigCPtr;

    /// <summary>
    /// When true, Dispose and the finalizer delete the native object. A wrapper built with false
    /// only borrows the pointer.
    /// </summary>
    protected bool swigCMemOwn;

    /// <summary>
    /// Wraps a pointer obtained elsewhere, owning it only if cMemoryOwn is true.
    /// </summary>
    internal SolarAnalysisOptions(nint cPtr, bool cMemoryOwn) {
      swigCMemOwn = cMemoryOwn;
      swigCPtr = new System.Runtime.InteropServices.HandleRef(this, cPtr);
    }

    public SolarAnalysisOptions() : this(mte_csharpPINVOKE.new_mte_project_SolarAnalysisOptions(), true) {
    }

    /// <summary>
    /// Returns a zero handle for null, so a missing object reaches native code as a zero pointer.
    /// </summary>
    internal static System.Runtime.InteropServices.HandleRef getCPtr(SolarAnalysisOptions obj) {
      return (obj == null) ? new System.Runtime.InteropServices.HandleRef(null, System.IntPtr.Zero) : obj.swigCPtr;
    }

    /// <summary>
    /// Transfers ownership out. A non-owning wrapper throws. An owned one returns its original
    /// handle, then clears the flag so the Dispose call below only zeroes swigCPtr without deleting
    /// anything.
    /// </summary>
    internal static System.Runtime.InteropServices.HandleRef swigRelease(SolarAnalysisOptions obj) {
      if (obj == null) {
        return new System.Runtime.InteropServices.HandleRef(null, System.IntPtr.Zero);
      }

      if (!obj.swigCMemOwn) {
        throw new System.ApplicationException("Cannot release ownership as memory is not owned");
      }

      // Copied before Dispose, which overwrites swigCPtr.
      var ptr = obj.swigCPtr;
      obj.swigCMemOwn = false;
      obj.Dispose();
      return ptr;
    }

    /// <summary>
    /// Reached only when Dispose was not called, because Dispose suppresses finalization.
    /// </summary>
    ~SolarAnalysisOptions() {
      Dispose(false);
    }

    public void Dispose() {
      Dispose(true);
      System.GC.SuppressFinalize(this);
    }

    /// <summary>
    /// The lock keeps concurrent disposals from deleting twice. The flag is cleared before the
    /// delete and the handle is zeroed afterward, so every later call, owned or not, finds a zero
    /// handle and returns without touching native memory.
    /// </summary>
    protected virtual void Dispose(bool disposing) {
      lock (this) {
        if (swigCPtr.Handle != System.IntPtr.Zero) {
          if (swigCMemOwn) {
            swigCMemOwn = false;
            mte_csharpPINVOKE.delete_mte_project_SolarAnalysisOptions(swigCPtr);
          }
          swigCPtr = new System.Runtime.InteropServices.HandleRef(null, System.IntPtr.Zero);
        }
      }
    }

    //
    // Options
    //

    public ushort number_of_cores {
      // As a ushort, the value is limited to 0 through 65535 on the managed side.
      get { return mte_csharpPINVOKE.mte_project_SolarAnalysisOptions_number_of_cores_get(swigCPtr); }
      set { mte_csharpPINVOKE.mte_project_SolarAnalysisOptions_number_of_cores_set(swigCPtr, value); }
    }

    public byte design_day {
      get { return mte_csharpPINVOKE.mte_project_SolarAnalysisOptions_design_day_get(swigCPtr); }
      set { mte_csharpPINVOKE.mte_project_SolarAnalysisOptions_design_day_set(swigCPtr, value); }
    }

    /// <summary>
    /// Month, day and hour fields are bytes, so only 0 to 255 can be expressed. No range check is
    /// made before the value is passed on.
    /// </summary>
    public byte first_month {
      get { return mte_csharpPINVOKE.mte_project_SolarAnalysisOptions_first_month_get(swigCPtr); }
      set { mte_csharpPINVOKE.mte_project_SolarAnalysisOptions_first_month_set(swigCPtr, value); }
    }

    /// <summary>
    /// Set independently of first_month; nothing here keeps the two in order.
    /// </summary>
    public byte last_month {
      get { return mte_csharpPINVOKE.mte_project_SolarAnalysisOptions_last_month_get(swigCPtr); }
      set { mte_csharpPINVOKE.mte_project_SolarAnalysisOptions_last_month_set(swigCPtr, value); }
    }

    public bool calculate_diffuse {
      get { return mte_csharpPINVOKE.mte_project_SolarAnalysisOptions_calculate_diffuse_get(swigCPtr); }
      set { mte_csharpPINVOKE.mte_project_SolarAnalysisOptions_calculate_diffuse_set(swigCPtr, value); }
    }

    public SolarAnalysisEngine engine {
      // engine and output_type cross to native code as int. The getter casts without checking that
      // the value is a defined member.
      get { return (SolarAnalysisEngine)mte_csharpPINVOKE.mte_project_SolarAnalysisOptions_engine_get(swigCPtr); }
      set { mte_csharpPINVOKE.mte_project_SolarAnalysisOptions_engine_set(swigCPtr, (int)value); }
    }

    public SolarAnalysisOutputType output_type {
      get { return (SolarAnalysisOutputType)mte_csharpPINVOKE.mte_project_SolarAnalysisOptions_output_type_get(swigCPtr); }
      set { mte_csharpPINVOKE.mte_project_SolarAnalysisOptions_output_type_set(swigCPtr, (int)value); }
    }

    public SolarAnalysisOutputFormat output_format {
      get { return (SolarAnalysisOutputFormat)mte_csharpPINVOKE.mte_project_SolarAnalysisOptions_output_format_get(swigCPtr); }
      // output_format, mesh_type, grid_type, grid_point_side and sky_model are narrowed to byte,
      // because the native setters take a byte.
      set { mte_csharpPINVOKE.mte_project_SolarAnalysisOptions_output_format_set(swigCPtr, (byte)value); }
    }

    public SolarAnalysisMeshType mesh_type {
      get { return (SolarAnalysisMeshType)mte_csharpPINVOKE.mte_project_SolarAnalysisOptions_mesh_type_get(swigCPtr); }
      set { mte_csharpPINVOKE.mte_project_SolarAnalysisOptions_mesh_type_set(swigCPtr, (byte)value); }
    }

    public int mesh_gradient {
      get { return mte_csharpPINVOKE.mte_project_SolarAnalysisOptions_mesh_gradient_get(swigCPtr); }
      set { mte_csharpPINVOKE.mte_project_SolarAnalysisOptions_mesh_gradient_set(swigCPtr, value); }
    }

    public bool mesh_binary {
      get { return mte_csharpPINVOKE.mte_project_SolarAnalysisOptions_mesh_binary_get(swigCPtr); }
      set { mte_csharpPINVOKE.mte_project_SolarAnalysisOptions_mesh_binary_set(swigCPtr, value); }
    }

    public bool mesh_edges {
      get { return mte_csharpPINVOKE.mte_project_SolarAnalysisOptions_mesh_edges_get(swigCPtr); }
      set { mte_csharpPINVOKE.mte_project_SolarAnalysisOptions_mesh_edges_set(swigCPtr, value); }
    }

    public bool mesh_model {
      get { return mte_csharpPINVOKE.mte_project_SolarAnalysisOptions_mesh_model_get(swigCPtr); }
      set { mte_csharpPINVOKE.mte_project_SolarAnalysisOptions_mesh_model_set(swigCPtr, value); }
    }

    /// <summary>
    /// Unsigned, so a negative count cannot be passed from managed code.
    /// </summary>
    public uint mesh_bands {
      get { return mte_csharpPINVOKE.mte_project_SolarAnalysisOptions_mesh_bands_get(swigCPtr); }
      set { mte_csharpPINVOKE.mte_project_SolarAnalysisOptions_mesh_bands_set(swigCPtr, value); }
    }

    public double grid_spacing {
      get { return mte_csharpPINVOKE.mte_project_SolarAnalysisOptions_grid_spacing_get(swigCPtr); }
      set { mte_csharpPINVOKE.mte_project_SolarAnalysisOptions_grid_spacing_set(swigCPtr, value); }
    }

    public SolarAnalysisGridType grid_type {
      get { return (SolarAnalysisGridType)mte_csharpPINVOKE.mte_project_SolarAnalysisOptions_grid_type_get(swigCPtr); }
      set { mte_csharpPINVOKE.mte_project_SolarAnalysisOptions_grid_type_set(swigCPtr, (byte)value); }
    }

    public SolarAnalysisGridPointSide grid_point_side {
      get { return (SolarAnalysisGridPointSide)mte_csharpPINVOKE.mte_project_SolarAnalysisOptions_grid_point_side_get(swigCPtr); }
      set { mte_csharpPINVOKE.mte_project_SolarAnalysisOptions_grid_point_side_set(swigCPtr, (byte)value); }
    }

    public byte timestep_interval {
      get { return mte_csharpPINVOKE.mte_project_SolarAnalysisOptions_timestep_interval_get(swigCPtr); }
      set { mte_csharpPINVOKE.mte_project_SolarAnalysisOptions_timestep_interval_set(swigCPtr, value); }
    }

    public SolarAnalysisSkyModel sky_model {
      get { return (SolarAnalysisSkyModel)mte_csharpPINVOKE.mte_project_SolarAnalysisOptions_sky_model_get(swigCPtr); }
      set { mte_csharpPINVOKE.mte_project_SolarAnalysisOptions_sky_model_set(swigCPtr, (byte)value); }
    }

    public byte sun_discretisation_level {
      get { return mte_csharpPINVOKE.mte_project_SolarAnalysisOptions_sun_discretisation_level_get(swigCPtr); }
      set { mte_csharpPINVOKE.mte_project_SolarAnalysisOptions_sun_discretisation_level_set(swigCPtr, value); }
    }

    public double plane_height {
      get { return mte_csharpPINVOKE.mte_project_SolarAnalysisOptions_plane_height_get(swigCPtr); }
      set { mte_csharpPINVOKE.mte_project_SolarAnalysisOptions_plane_height_set(swigCPtr, value); }
    }

    public double plane_shrink {
      get { return mte_csharpPINVOKE.mte_project_SolarAnalysisOptions_plane_shrink_get(swigCPtr); }
      set { mte_csharpPINVOKE.mte_project_SolarAnalysisOptions_plane_shrink_set(swigCPtr, value); }
    }

    public byte sim_month {
      get { return mte_csharpPINVOKE.mte_project_SolarAnalysisOptions_sim_month_get(swigCPtr); }
      set { mte_csharpPINVOKE.mte_project_SolarAnalysisOptions_sim_month_set(swigCPtr, value); }
    }

    public byte sim_day {
      get { return mte_csharpPINVOKE.mte_project_SolarAnalysisOptions_sim_day_get(swigCPtr); }
      set { mte_csharpPINVOKE.mte_project_SolarAnalysisOptions_sim_day_set(swigCPtr, value); }
    }

    public byte sim_hour {
      get { return mte_csharpPINVOKE.mte_project_SolarAnalysisOptions_sim_hour_get(swigCPtr); }
      set { mte_csharpPINVOKE.mte_project_SolarAnalysisOptions_sim_hour_set(swigCPtr, value); }
    }

    /// <summary>
    /// These are ushort, unlike the byte month, day and hour fields, so values above 255 fit.
    /// </summary>
    public ushort first_year_day {
      get { return mte_csharpPINVOKE.mte_project_SolarAnalysisOptions_first_year_day_get(swigCPtr); }
      set { mte_csharpPINVOKE.mte_project_SolarAnalysisOptions_first_year_day_set(swigCPtr, value); }
    }

    /// <summary>
    /// Not compared with first_year_day here; any pair is forwarded as given.
    /// </summary>
    public ushort last_year_day {
      get { return mte_csharpPINVOKE.mte_project_SolarAnalysisOptions_last_year_day_get(swigCPtr); }
      set { mte_csharpPINVOKE.mte_project_SolarAnalysisOptions_last_year_day_set(swigCPtr, value); }
    }

    public double vis_res_min {
      get { return mte_csharpPINVOKE.mte_project_SolarAnalysisOptions_vis_res_min_get(swigCPtr); }
      set { mte_csharpPINVOKE.mte_project_SolarAnalysisOptions_vis_res_min_set(swigCPtr, value); }
    }

    /// <summary>
    /// vis_res_min and vis_res_max are set separately. Nothing here keeps the minimum at or below
    /// the maximum.
    /// </summary>
    public double vis_res_max {
      get { return mte_csharpPINVOKE.mte_project_SolarAnalysisOptions_vis_res_max_get(swigCPtr); }
      set { mte_csharpPINVOKE.mte_project_SolarAnalysisOptions_vis_res_max_set(swigCPtr, value); }
    }
  }
}
