/*
 * Wraps a native configuration builder created over a project data store. Calls chain through
 * for_building_type, for_space_use_type, with_glazing_frame_percentage and with_constructions.
 * Each of these returns a non-owning wrapper over whatever builder pointer the native call yields.
 * result, from_framework and from_template return owned ConfigValues that the caller should
 * dispose. get_available_years returns owned sets of years per building or space use type, and
 * bad_state, last_error and reset expose the native builder's status. Disposal follows the same
 * owning-handle rule as the other wrappers.
 */
namespace ixrarix.mte.spatial {

using System;
using System.Runtime.InteropServices;

public class ConfigBuilder : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal ConfigBuilder(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(ConfigBuilder obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  internal static HandleRef swigRelease(ConfigBuilder obj) {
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

  ~ConfigBuilder() {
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
          mte_csharpPINVOKE.delete_mte_spatial_ConfigBuilder(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public ConfigBuilder(ixrarix.mte.project.DataStore store) : this(mte_csharpPINVOKE.new_mte_spatial_ConfigBuilder__SWIG_0(ixrarix.mte.project.DataStore.getCPtr(store)), true) {
  }

  /// <summary>
  /// Consumes arg0 through swigRelease, so arg0 must own its native builder or an
  /// ApplicationException is thrown. For that reason, a wrapper returned by a chaining call cannot
  /// be passed here. Afterwards arg0 holds a zero handle and is unusable, while a null arg0 passes
  /// a zero pointer.
  /// </summary>
  public ConfigBuilder(ConfigBuilder arg0) : this(mte_csharpPINVOKE.new_mte_spatial_ConfigBuilder__SWIG_1(ConfigBuilder.swigRelease(arg0)), true) {
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public ixrarix.std.ConfigValues from_framework(ixrarix.mte.spatial.proxies.Framework framework, ixrarix.mte.spatial.proxies.FrameworkData data) {
    // The result wrapper owns its native values (true), so the caller should dispose it. A failure
    // recorded during the call is rethrown only after that wrapper has been built.
    ixrarix.std.ConfigValues ret = new ixrarix.std.ConfigValues(mte_csharpPINVOKE.mte_spatial_ConfigBuilder_from_framework__SWIG_0(swigCPtr, (int)framework, ixrarix.mte.spatial.proxies.FrameworkData.getCPtr(data)), true);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Unlike the overload taking FrameworkData, this one checks for no pending native exception.
  /// </summary>
  public ixrarix.std.ConfigValues from_framework(ixrarix.mte.spatial.proxies.Framework framework) {
    ixrarix.std.ConfigValues ret = new ixrarix.std.ConfigValues(mte_csharpPINVOKE.mte_spatial_ConfigBuilder_from_framework__SWIG_1(swigCPtr, (int)framework), true);
    return ret;
  }

  public ixrarix.std.ConfigValues from_template(ixrarix.mte.spatial.proxies.MasterTemplate master_template) {
    ixrarix.std.ConfigValues ret = new ixrarix.std.ConfigValues(mte_csharpPINVOKE.mte_spatial_ConfigBuilder_from_template(swigCPtr, ixrarix.mte.spatial.proxies.MasterTemplate.getCPtr(master_template)), true);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public ConfigBuilder for_building_type(ixrarix.mte.spatial.proxies.BuildingType building_type, uint energy_performance_year) {
    // Built with ownership false, so disposing the returned wrapper never deletes the native
    // builder it points to.
    ConfigBuilder ret = new ConfigBuilder(mte_csharpPINVOKE.mte_spatial_ConfigBuilder_for_building_type(swigCPtr, (int)building_type, energy_performance_year), false);
    return ret;
  }

  public ConfigBuilder for_space_use_type(ixrarix.mte.spatial.proxies.SpaceUseType space_use_type, uint energy_performance_year) {
    ConfigBuilder ret = new ConfigBuilder(mte_csharpPINVOKE.mte_spatial_ConfigBuilder_for_space_use_type(swigCPtr, (int)space_use_type, energy_performance_year), false);
    return ret;
  }

  public ConfigBuilder with_glazing_frame_percentage(double percentage) {
    ConfigBuilder ret = new ConfigBuilder(mte_csharpPINVOKE.mte_spatial_ConfigBuilder_with_glazing_frame_percentage(swigCPtr, percentage), false);
    return ret;
  }

  /// <summary>
  /// This is the only chaining step that rethrows a pending native exception; for_building_type,
  /// for_space_use_type and with_glazing_frame_percentage never do.
  /// </summary>
  public ConfigBuilder with_constructions(double latitude, double longitude, string weather_file, ixrarix.mte.spatial.proxies.BuildingType building_type, uint fabric_performance_year) {
    ConfigBuilder ret = new ConfigBuilder(mte_csharpPINVOKE.mte_spatial_ConfigBuilder_with_constructions(swigCPtr, latitude, longitude, weather_file, (int)building_type, fabric_performance_year), false);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public ixrarix.std.UIntSet get_available_years(ixrarix.mte.spatial.proxies.BuildingType building_type) {
    // Each call returns a new owned set, which the caller should dispose. The overload below takes
    // a space use type instead of a building type.
    ixrarix.std.UIntSet ret = new ixrarix.std.UIntSet(mte_csharpPINVOKE.mte_spatial_ConfigBuilder_get_available_years__SWIG_0(swigCPtr, (int)building_type), true);
    return ret;
  }

  public ixrarix.std.UIntSet get_available_years(ixrarix.mte.spatial.proxies.SpaceUseType space_use_type) {
    ixrarix.std.UIntSet ret = new ixrarix.std.UIntSet(mte_csharpPINVOKE.mte_spatial_ConfigBuilder_get_available_years__SWIG_1(swigCPtr, (int)space_use_type), true);
    return ret;
  }

  public ixrarix.std.ConfigValues result() {
    // Each call allocates a new owning ConfigValues wrapper, which the caller should dispose.
    ixrarix.std.ConfigValues ret = new ixrarix.std.ConfigValues(mte_csharpPINVOKE.mte_spatial_ConfigBuilder_result(swigCPtr), true);
    return ret;
  }

  /// <summary>
  /// None of bad_state, last_error or reset checks for a pending native exception.
  /// </summary>
  public bool bad_state() {
    bool ret = mte_csharpPINVOKE.mte_spatial_ConfigBuilder_bad_state(swigCPtr);
    return ret;
  }

  public string last_error() {
    string ret = mte_csharpPINVOKE.mte_spatial_ConfigBuilder_last_error(swigCPtr);
    return ret;
  }

  public void reset() {
    mte_csharpPINVOKE.mte_spatial_ConfigBuilder_reset(swigCPtr);
  }

}

}
