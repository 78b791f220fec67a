/*
 * Drives construction of a native spatial model from C#. A builder is created over a DataStore and
 * fed settings, a template file name and a location. It is then given model content through
 * begin_*, add_*, cut_hole and build_* calls, each forwarded at once to the native builder with
 * its arguments converted to native handles. The C# layer keeps no state beyond the handle and
 * ownership flag, so any required order among begin, add and build calls lives in the native
 * builder. The mutating methods return the native bool unchanged; is_valid, get_model_id,
 * get_model and get_error read results back.
 */
namespace ixrarix.mte.spatial {

using System;
using System.Runtime.InteropServices;
using ixrarix.mte.spatial.proxies;
using ixrarix.mte.math;

public class ModelBuilder : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal ModelBuilder(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(ModelBuilder obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Used by the copy constructor to move ownership. The source must own its native builder or
  /// ApplicationException is thrown; afterwards the source holds a zero handle.
  /// </summary>
  internal static HandleRef swigRelease(ModelBuilder obj) {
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

  ~ModelBuilder() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  /// <summary>
  /// Deletes the native builder only when owned. The handle is zeroed either way, so later calls on
  /// this object pass a zero handle to native code.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          mte_csharpPINVOKE.delete_mte_spatial_ModelBuilder(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// Passes the store's handle, or a zero handle for a null store, and owns the new native builder.
  /// </summary>
  public ModelBuilder(ixrarix.mte.project.DataStore store) : this(mte_csharpPINVOKE.new_mte_spatial_ModelBuilder__SWIG_0(ixrarix.mte.project.DataStore.getCPtr(store)), true) {
  }

  /// <summary>
  /// swigRelease runs while the constructor arguments are evaluated, so arg0 is already disposed
  /// and non-owning before the native copy is made. If the native side then reports a pending
  /// exception, it is thrown here and arg0 stays unusable. A null arg0 sends a zero handle.
  /// </summary>
  public ModelBuilder(ModelBuilder arg0) : this(mte_csharpPINVOKE.new_mte_spatial_ModelBuilder__SWIG_1(ModelBuilder.swigRelease(arg0)), true) {
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Like every method here that passes an object or a string, this checks for a native exception
  /// left pending by the call and rethrows it before returning the bool.
  /// </summary>
  public bool set_settings(Settings data) {
    bool ret = mte_csharpPINVOKE.mte_spatial_ModelBuilder_set_settings(swigCPtr, Settings.getCPtr(data));
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool set_template(string filename) {
    bool ret = mte_csharpPINVOKE.mte_spatial_ModelBuilder_set_template(swigCPtr, filename);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool set_location(Location data) {
    bool ret = mte_csharpPINVOKE.mte_spatial_ModelBuilder_set_location(swigCPtr, Location.getCPtr(data));
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The parameter is ixrarix.mte.spatial.proxies.Model, written in full because the bare name
  /// Model resolves to the spatial Model class in this namespace first.
  /// </summary>
  public bool begin_model(ixrarix.mte.spatial.proxies.Model data) {
    bool ret = mte_csharpPINVOKE.mte_spatial_ModelBuilder_begin_model(swigCPtr, ixrarix.mte.spatial.proxies.Model.getCPtr(data));
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Takes no arguments and returns the native result directly, with no pending-exception check.
  /// build_building, build_shade3d, build_shade, build_space, add_hollow, end_hollow and
  /// build_extrusion follow the same shape.
  /// </summary>
  public bool build_model() {
    return mte_csharpPINVOKE.mte_spatial_ModelBuilder_build_model(swigCPtr);
  }

  /// <summary>
  /// Passes the tree template and a single position; add_trees below passes the same template with
  /// a Points2d collection in one native call.
  /// </summary>
  public bool add_tree(Tree data, Vec2 position) {
    bool ret = mte_csharpPINVOKE.mte_spatial_ModelBuilder_add_tree(swigCPtr, Tree.getCPtr(data), Vec2.getCPtr(position));
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool add_trees(Tree data, ixrarix.std.Points2d positions) {
    bool ret = mte_csharpPINVOKE.mte_spatial_ModelBuilder_add_trees(swigCPtr, Tree.getCPtr(data), ixrarix.std.Points2d.getCPtr(positions));
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool add_pv_panel(ixrarix.mte.spatial.proxies.PVPanel data, ixrarix.mte.geometry.OrientedRectangle rect) {
    bool ret = mte_csharpPINVOKE.mte_spatial_ModelBuilder_add_pv_panel(swigCPtr, ixrarix.mte.spatial.proxies.PVPanel.getCPtr(data), ixrarix.mte.geometry.OrientedRectangle.getCPtr(rect));
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Three add_landscape overloads map to separate native entry points. This one takes Points2d and
  /// a z_offset, the next takes the same points without an offset, and the third takes Points.
  /// </summary>
  public bool add_landscape(ixrarix.mte.spatial.proxies.Landscape data, ixrarix.std.Points2d perimeter, double z_offset) {
    bool ret = mte_csharpPINVOKE.mte_spatial_ModelBuilder_add_landscape__SWIG_0(swigCPtr, ixrarix.mte.spatial.proxies.Landscape.getCPtr(data), ixrarix.std.Points2d.getCPtr(perimeter), z_offset);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool add_landscape(ixrarix.mte.spatial.proxies.Landscape data, ixrarix.std.Points2d perimeter) {
    bool ret = mte_csharpPINVOKE.mte_spatial_ModelBuilder_add_landscape__SWIG_1(swigCPtr, ixrarix.mte.spatial.proxies.Landscape.getCPtr(data), ixrarix.std.Points2d.getCPtr(perimeter));
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool add_landscape(ixrarix.mte.spatial.proxies.Landscape data, ixrarix.std.Points perimeter) {
    bool ret = mte_csharpPINVOKE.mte_spatial_ModelBuilder_add_landscape__SWIG_2(swigCPtr, ixrarix.mte.spatial.proxies.Landscape.getCPtr(data), ixrarix.std.Points.getCPtr(perimeter));
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool begin_building(ixrarix.mte.spatial.proxies.Building data) {
    bool ret = mte_csharpPINVOKE.mte_spatial_ModelBuilder_begin_building(swigCPtr, ixrarix.mte.spatial.proxies.Building.getCPtr(data));
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool build_building() {
    return mte_csharpPINVOKE.mte_spatial_ModelBuilder_build_building(swigCPtr);
  }

  public bool begin_shade3d(Shade data) {
    bool ret = mte_csharpPINVOKE.mte_spatial_ModelBuilder_begin_shade3d(swigCPtr, Shade.getCPtr(data));
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool add_polygon(ixrarix.std.Points perimeter) {
    bool ret = mte_csharpPINVOKE.mte_spatial_ModelBuilder_add_polygon(swigCPtr, ixrarix.std.Points.getCPtr(perimeter));
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool build_shade3d() {
    return mte_csharpPINVOKE.mte_spatial_ModelBuilder_build_shade3d(swigCPtr);
  }

  /// <summary>
  /// The two begin_shade overloads pick their native entry point at compile time by the declared
  /// type of data: Shade here, TranslucentShade next.
  /// </summary>
  public bool begin_shade(Shade data, ixrarix.std.Points perimeter) {
    bool ret = mte_csharpPINVOKE.mte_spatial_ModelBuilder_begin_shade__SWIG_0(swigCPtr, Shade.getCPtr(data), ixrarix.std.Points.getCPtr(perimeter));
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool begin_shade(TranslucentShade data, ixrarix.std.Points perimeter) {
    bool ret = mte_csharpPINVOKE.mte_spatial_ModelBuilder_begin_shade__SWIG_1(swigCPtr, TranslucentShade.getCPtr(data), ixrarix.std.Points.getCPtr(perimeter));
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool build_shade() {
    return mte_csharpPINVOKE.mte_spatial_ModelBuilder_build_shade(swigCPtr);
  }

  public bool begin_space(ixrarix.mte.spatial.proxies.Space data) {
    bool ret = mte_csharpPINVOKE.mte_spatial_ModelBuilder_begin_space(swigCPtr, ixrarix.mte.spatial.proxies.Space.getCPtr(data));
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool build_space() {
    return mte_csharpPINVOKE.mte_spatial_ModelBuilder_build_space(swigCPtr);
  }

  /// <summary>
  /// add_hollow and end_hollow carry no data; any state they change lives in the native builder,
  /// since this class stores none.
  /// </summary>
  public bool add_hollow() {
    return mte_csharpPINVOKE.mte_spatial_ModelBuilder_add_hollow(swigCPtr);
  }

  public bool end_hollow() {
    return mte_csharpPINVOKE.mte_spatial_ModelBuilder_end_hollow(swigCPtr);
  }

  public bool add_surface(ixrarix.mte.spatial.proxies.Surface data, ixrarix.std.Points perimeter) {
    bool ret = mte_csharpPINVOKE.mte_spatial_ModelBuilder_add_surface(swigCPtr, ixrarix.mte.spatial.proxies.Surface.getCPtr(data), ixrarix.std.Points.getCPtr(perimeter));
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool add_opening(ixrarix.mte.spatial.proxies.Opening data, ixrarix.std.Points perimeter) {
    bool ret = mte_csharpPINVOKE.mte_spatial_ModelBuilder_add_opening(swigCPtr, ixrarix.mte.spatial.proxies.Opening.getCPtr(data), ixrarix.std.Points.getCPtr(perimeter));
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool cut_hole(ixrarix.std.Points perimeter) {
    bool ret = mte_csharpPINVOKE.mte_spatial_ModelBuilder_cut_hole(swigCPtr, ixrarix.std.Points.getCPtr(perimeter));
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Takes a Building proxy and a footprint together; add_footprint and build_extrusion continue
  /// through the same handle, with no state kept on the C# side.
  /// </summary>
  public bool begin_extrusion(ixrarix.mte.spatial.proxies.Building data, ixrarix.std.Points footprint) {
    bool ret = mte_csharpPINVOKE.mte_spatial_ModelBuilder_begin_extrusion(swigCPtr, ixrarix.mte.spatial.proxies.Building.getCPtr(data), ixrarix.std.Points.getCPtr(footprint));
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool add_footprint(ixrarix.std.Points perimeter) {
    bool ret = mte_csharpPINVOKE.mte_spatial_ModelBuilder_add_footprint(swigCPtr, ixrarix.std.Points.getCPtr(perimeter));
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool build_extrusion() {
    return mte_csharpPINVOKE.mte_spatial_ModelBuilder_build_extrusion(swigCPtr);
  }

  /// <summary>
  /// The glazing map is passed as a handle. The shorter overload below calls a separate native
  /// entry point rather than passing a default map.
  /// </summary>
  public bool add_storey(Storey data, double height, ixrarix.std.PercentGlazingMap glazing) {
    bool ret = mte_csharpPINVOKE.mte_spatial_ModelBuilder_add_storey__SWIG_0(swigCPtr, Storey.getCPtr(data), height, ixrarix.std.PercentGlazingMap.getCPtr(glazing));
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool add_storey(Storey data, double height) {
    bool ret = mte_csharpPINVOKE.mte_spatial_ModelBuilder_add_storey__SWIG_1(swigCPtr, Storey.getCPtr(data), height);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool is_valid() {
    return mte_csharpPINVOKE.mte_spatial_ModelBuilder_is_valid(swigCPtr);
  }

  /// <summary>
  /// The native int is cast to Key with no range check.
  /// </summary>
  public Key get_model_id() {
    return (Key)mte_csharpPINVOKE.mte_spatial_ModelBuilder_get_model_id(swigCPtr);
  }

  /// <summary>
  /// Wraps the returned pointer with ownership off, so disposing the Model leaves the native model
  /// alone. Unlike Model's own property getters, a zero pointer is not mapped to null here, giving
  /// a Model with a zero handle. Each call makes a new wrapper.
  /// </summary>
  public Model get_model() {
    return new Model(mte_csharpPINVOKE.mte_spatial_ModelBuilder_get_model(swigCPtr), false);
  }

  /// <summary>
  /// Returned directly, without the pending-exception check used by the other string-passing
  /// members.
  /// </summary>
  public string get_error() {
    return mte_csharpPINVOKE.mte_spatial_ModelBuilder_get_error(swigCPtr);
  }

}

}
