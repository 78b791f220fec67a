/*
 * Exposes a native HVAC controller object to .NET by holding a pointer to it and routing every
 * property read and write through a P/Invoke call into mte_csharpPINVOKE, so no setting is stored
 * on the managed side. When the public constructor makes the object, the wrapper owns it and
 * deletes it in Dispose. When the wrapper is built from an existing pointer with ownership false,
 * it only borrows the object. swigRelease hands ownership to the caller, after which Dispose
 * leaves the native object alone. String accessors rethrow any exception the native call recorded,
 * while numeric, boolean and enum accessors make no such check.
 */
namespace ixrarix.mte.hvac {

using System;
using System.Runtime.InteropServices;

public class ControllerWithSensor : Component {
  /// <summary>
  /// Pointer to the native controller as this class addresses it; the base class receives its own
  /// upcast form of it. Wrapping it in a HandleRef tied to this object keeps the wrapper from being
  /// collected while a native call that received the handle is still running. It is zeroed once the
  /// object is disposed.
  /// </summary>
  private HandleRef swigCPtr;

  /// <summary>
  /// Wraps an existing native object. The base constructor is given the pointer as converted by the
  /// native upcast function, so base-class calls act on the base view of the same object, while
  /// this class keeps the unconverted pointer for its own calls. cMemoryOwn decides whether Dispose
  /// will delete the native object; pass false for pointers owned elsewhere.
  /// </summary>
  internal ControllerWithSensor(IntPtr cPtr, bool cMemoryOwn) : base(mte_csharpPINVOKE.mte_hvac_ControllerWithSensor_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Returns the handle to pass to native calls. A null wrapper yields a zero handle, so native
  /// code receives a null pointer instead of this method throwing NullReferenceException.
  /// </summary>
  internal static HandleRef getCPtr(ControllerWithSensor obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Hands ownership of the native object to the caller and disposes this wrapper. Null input
  /// returns a zero handle. A wrapper that does not own its object throws ApplicationException,
  /// since it has nothing to hand over.
  /// </summary>
  internal static HandleRef swigRelease(ControllerWithSensor obj) {
    if (obj != null) {
      if (!obj.swigCMemOwn)
        throw new ApplicationException("Cannot release ownership as memory is not owned");
      // HandleRef is a struct, so this copy still holds the address after Dispose zeroes the field
      // below.
      HandleRef ptr = obj.swigCPtr;
      // Clearing the flag before Dispose is what stops Dispose from deleting the native object
      // that is being handed over.
      obj.swigCMemOwn = false;
      obj.Dispose();
      return ptr;
    } else {
      return new HandleRef(null, IntPtr.Zero);
    }
  }

  /// <summary>
  /// Deletes the native object only if this wrapper owns it, then always calls the base Dispose.
  /// The lock serialises concurrent Dispose calls on one wrapper. Because the handle is zeroed, any
  /// later call skips the delete, so disposing twice frees the object once.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // The flag is cleared before the native delete so that no later pass through this code
          // deletes the same object again.
          swigCMemOwn = false;
          mte_csharpPINVOKE.delete_mte_hvac_ControllerWithSensor(swigCPtr);
        }
        // Zeroed even when the object was not owned, so property calls made after Dispose pass a
        // null pointer rather than a stale address.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      // Runs whether or not a pointer was held, so base cleanup is not skipped on a second call or
      // for a borrowed object.
      base.Dispose(disposing);
    }
  }

  /// <summary>
  /// Booleans cross the native boundary by value with no checks on either side; the value read back
  /// comes from the native object, not from a managed copy.
  /// </summary>
  public bool timeswitch_override {
    set {
      mte_csharpPINVOKE.mte_hvac_ControllerWithSensor_timeswitch_override_set(swigCPtr, value);
    } 
    get {
      bool ret = mte_csharpPINVOKE.mte_hvac_ControllerWithSensor_timeswitch_override_get(swigCPtr);
      return ret;
    } 
  }

  /// <summary>
  /// A null assignment is passed to the native setter as is; whether it is accepted is decided
  /// there, and any error it records surfaces through the check below.
  /// </summary>
  public string on_off {
    set {
      mte_csharpPINVOKE.mte_hvac_ControllerWithSensor_on_off_set(swigCPtr, value);
      // Native code records an exception instead of throwing across the boundary, and this check
      // right after the call rethrows it here; without it a failed write would go unnoticed.
      if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      string ret = mte_csharpPINVOKE.mte_hvac_ControllerWithSensor_on_off_get(swigCPtr);
      // The getter checks too, so a failed read throws instead of returning whatever string was
      // produced.
      if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// As with every double property here, nothing is checked on the managed side: a value below
  /// min_control_signal_value, NaN or infinity is passed through unchanged.
  /// </summary>
  public double max_control_signal_value {
    set {
      mte_csharpPINVOKE.mte_hvac_ControllerWithSensor_max_control_signal_value_set(swigCPtr, value);
    } 
    get {
      double ret = mte_csharpPINVOKE.mte_hvac_ControllerWithSensor_max_control_signal_value_get(swigCPtr);
      return ret;
    } 
  }

  public bool proportional_mode {
    set {
      mte_csharpPINVOKE.mte_hvac_ControllerWithSensor_proportional_mode_set(swigCPtr, value);
    } 
    get {
      bool ret = mte_csharpPINVOKE.mte_hvac_ControllerWithSensor_proportional_mode_get(swigCPtr);
      return ret;
    } 
  }

  /// <summary>
  /// Key values cross the boundary as their underlying int.
  /// </summary>
  public Key proportional_controller_id {
    set {
      // The cast carries the enum member's numeric value, so the native side sees exactly the
      // number the member has in .NET.
      mte_csharpPINVOKE.mte_hvac_ControllerWithSensor_proportional_controller_id_set(swigCPtr, (int)value);
    } 
    get {
      // Casting back never validates: an int from native code that matches no Key member still
      // becomes a Key, so code that switches on it should handle unknown values.
      Key ret = (Key)mte_csharpPINVOKE.mte_hvac_ControllerWithSensor_proportional_controller_id_get(swigCPtr);
      return ret;
    } 
  }

  public string proportional_controller_import_id {
    set {
      mte_csharpPINVOKE.mte_hvac_ControllerWithSensor_proportional_controller_import_id_set(swigCPtr, value);
      if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      string ret = mte_csharpPINVOKE.mte_hvac_ControllerWithSensor_proportional_controller_import_id_get(swigCPtr);
      if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public Key sensor_connection {
    set {
      mte_csharpPINVOKE.mte_hvac_ControllerWithSensor_sensor_connection_set(swigCPtr, (int)value);
    } 
    get {
      Key ret = (Key)mte_csharpPINVOKE.mte_hvac_ControllerWithSensor_sensor_connection_get(swigCPtr);
      return ret;
    } 
  }

  /// <summary>
  /// Same int round trip as the Key properties, so SensedVariable members must keep the numbers the
  /// native side uses, or reads and writes map to the wrong member.
  /// </summary>
  public SensedVariable sensed_variable {
    set {
      mte_csharpPINVOKE.mte_hvac_ControllerWithSensor_sensed_variable_set(swigCPtr, (int)value);
    } 
    get {
      SensedVariable ret = (SensedVariable)mte_csharpPINVOKE.mte_hvac_ControllerWithSensor_sensed_variable_get(swigCPtr);
      return ret;
    } 
  }

  public Key control_connection {
    set {
      mte_csharpPINVOKE.mte_hvac_ControllerWithSensor_control_connection_set(swigCPtr, (int)value);
    } 
    get {
      Key ret = (Key)mte_csharpPINVOKE.mte_hvac_ControllerWithSensor_control_connection_get(swigCPtr);
      return ret;
    } 
  }

  public ControlledVariable controlled_variable {
    set {
      mte_csharpPINVOKE.mte_hvac_ControllerWithSensor_controlled_variable_set(swigCPtr, (int)value);
    } 
    get {
      ControlledVariable ret = (ControlledVariable)mte_csharpPINVOKE.mte_hvac_ControllerWithSensor_controlled_variable_get(swigCPtr);
      return ret;
    } 
  }

  public double radiant_fraction {
    set {
      mte_csharpPINVOKE.mte_hvac_ControllerWithSensor_radiant_fraction_set(swigCPtr, value);
    } 
    get {
      double ret = mte_csharpPINVOKE.mte_hvac_ControllerWithSensor_radiant_fraction_get(swigCPtr);
      return ret;
    } 
  }

  public double orientation {
    set {
      mte_csharpPINVOKE.mte_hvac_ControllerWithSensor_orientation_set(swigCPtr, value);
    } 
    get {
      double ret = mte_csharpPINVOKE.mte_hvac_ControllerWithSensor_orientation_get(swigCPtr);
      return ret;
    } 
  }

  public double slope {
    set {
      mte_csharpPINVOKE.mte_hvac_ControllerWithSensor_slope_set(swigCPtr, value);
    } 
    get {
      double ret = mte_csharpPINVOKE.mte_hvac_ControllerWithSensor_slope_get(swigCPtr);
      return ret;
    } 
  }

  public string control_mode {
    set {
      mte_csharpPINVOKE.mte_hvac_ControllerWithSensor_control_mode_set(swigCPtr, value);
      if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      string ret = mte_csharpPINVOKE.mte_hvac_ControllerWithSensor_control_mode_get(swigCPtr);
      if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// ProfileVariation also types setpoint_mode, midband_mode, prop_min_signal_mode and on_off_mode;
  /// each has its own native getter and setter, so setting one does not change the others here.
  /// </summary>
  public ProfileVariation profile_mode {
    set {
      mte_csharpPINVOKE.mte_hvac_ControllerWithSensor_profile_mode_set(swigCPtr, (int)value);
    } 
    get {
      ProfileVariation ret = (ProfileVariation)mte_csharpPINVOKE.mte_hvac_ControllerWithSensor_profile_mode_get(swigCPtr);
      return ret;
    } 
  }

  public double offset {
    set {
      mte_csharpPINVOKE.mte_hvac_ControllerWithSensor_offset_set(swigCPtr, value);
    } 
    get {
      double ret = mte_csharpPINVOKE.mte_hvac_ControllerWithSensor_offset_get(swigCPtr);
      return ret;
    } 
  }

  public double midband {
    set {
      mte_csharpPINVOKE.mte_hvac_ControllerWithSensor_midband_set(swigCPtr, value);
    } 
    get {
      double ret = mte_csharpPINVOKE.mte_hvac_ControllerWithSensor_midband_get(swigCPtr);
      return ret;
    } 
  }

  public double setpoint {
    set {
      mte_csharpPINVOKE.mte_hvac_ControllerWithSensor_setpoint_set(swigCPtr, value);
    } 
    get {
      double ret = mte_csharpPINVOKE.mte_hvac_ControllerWithSensor_setpoint_get(swigCPtr);
      return ret;
    } 
  }

  public double proportional_bandwidth {
    set {
      mte_csharpPINVOKE.mte_hvac_ControllerWithSensor_proportional_bandwidth_set(swigCPtr, value);
    } 
    get {
      double ret = mte_csharpPINVOKE.mte_hvac_ControllerWithSensor_proportional_bandwidth_get(swigCPtr);
      return ret;
    } 
  }

  public double max_change_per_timestep {
    set {
      mte_csharpPINVOKE.mte_hvac_ControllerWithSensor_max_change_per_timestep_set(swigCPtr, value);
    } 
    get {
      double ret = mte_csharpPINVOKE.mte_hvac_ControllerWithSensor_max_change_per_timestep_get(swigCPtr);
      return ret;
    } 
  }

  public ProfileVariation setpoint_mode {
    set {
      mte_csharpPINVOKE.mte_hvac_ControllerWithSensor_setpoint_mode_set(swigCPtr, (int)value);
    } 
    get {
      ProfileVariation ret = (ProfileVariation)mte_csharpPINVOKE.mte_hvac_ControllerWithSensor_setpoint_mode_get(swigCPtr);
      return ret;
    } 
  }

  public ProfileVariation midband_mode {
    set {
      mte_csharpPINVOKE.mte_hvac_ControllerWithSensor_midband_mode_set(swigCPtr, (int)value);
    } 
    get {
      ProfileVariation ret = (ProfileVariation)mte_csharpPINVOKE.mte_hvac_ControllerWithSensor_midband_mode_get(swigCPtr);
      return ret;
    } 
  }

  public ProfileVariation prop_min_signal_mode {
    set {
      mte_csharpPINVOKE.mte_hvac_ControllerWithSensor_prop_min_signal_mode_set(swigCPtr, (int)value);
    } 
    get {
      ProfileVariation ret = (ProfileVariation)mte_csharpPINVOKE.mte_hvac_ControllerWithSensor_prop_min_signal_mode_get(swigCPtr);
      return ret;
    } 
  }

  public double min_control_signal_value {
    set {
      mte_csharpPINVOKE.mte_hvac_ControllerWithSensor_min_control_signal_value_set(swigCPtr, value);
    } 
    get {
      double ret = mte_csharpPINVOKE.mte_hvac_ControllerWithSensor_min_control_signal_value_get(swigCPtr);
      return ret;
    } 
  }

  public string prop_min_signal_profile_id {
    set {
      mte_csharpPINVOKE.mte_hvac_ControllerWithSensor_prop_min_signal_profile_id_set(swigCPtr, value);
      if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      string ret = mte_csharpPINVOKE.mte_hvac_ControllerWithSensor_prop_min_signal_profile_id_get(swigCPtr);
      if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public ProfileVariation on_off_mode {
    set {
      mte_csharpPINVOKE.mte_hvac_ControllerWithSensor_on_off_mode_set(swigCPtr, (int)value);
    } 
    get {
      ProfileVariation ret = (ProfileVariation)mte_csharpPINVOKE.mte_hvac_ControllerWithSensor_on_off_mode_get(swigCPtr);
      return ret;
    } 
  }

  public string on_off_profile {
    set {
      mte_csharpPINVOKE.mte_hvac_ControllerWithSensor_on_off_profile_set(swigCPtr, value);
      if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      string ret = mte_csharpPINVOKE.mte_hvac_ControllerWithSensor_on_off_profile_get(swigCPtr);
      if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// Assigning null sends a zero handle rather than throwing, and the native setter decides what
  /// that means. The vector is passed by handle without swigRelease, so the caller's wrapper keeps
  /// whatever ownership it had.
  /// </summary>
  public ixrarix.std.KeyVector and_connections {
    set {
      mte_csharpPINVOKE.mte_hvac_ControllerWithSensor_and_connections_set(swigCPtr, (value == null) ? new HandleRef(null, IntPtr.Zero) : ixrarix.std.KeyVector.getCPtr(value));
    } 
    get {
      IntPtr cPtr = mte_csharpPINVOKE.mte_hvac_ControllerWithSensor_and_connections_get(swigCPtr);
      // The returned wrapper does not own its pointer, so disposing it never frees the vector. It
      // should not be used after this controller is disposed, since it was obtained from that
      // native controller and nothing here keeps it alive.
      ixrarix.std.KeyVector ret = (cPtr == IntPtr.Zero) ? null : new ixrarix.std.KeyVector(cPtr, false);
      return ret;
    } 
  }

  /// <summary>
  /// Same rules as and_connections: a null write becomes a zero handle, and a read returns a
  /// non-owning wrapper, or null for a zero pointer.
  /// </summary>
  public ixrarix.std.KeyVector or_connections {
    set {
      mte_csharpPINVOKE.mte_hvac_ControllerWithSensor_or_connections_set(swigCPtr, (value == null) ? new HandleRef(null, IntPtr.Zero) : ixrarix.std.KeyVector.getCPtr(value));
    } 
    get {
      IntPtr cPtr = mte_csharpPINVOKE.mte_hvac_ControllerWithSensor_or_connections_get(swigCPtr);
      ixrarix.std.KeyVector ret = (cPtr == IntPtr.Zero) ? null : new ixrarix.std.KeyVector(cPtr, false);
      return ret;
    } 
  }

  /// <summary>
  /// Handles null and ownership the same way as the other two connection lists.
  /// </summary>
  public ixrarix.std.KeyVector bias_connections {
    set {
      mte_csharpPINVOKE.mte_hvac_ControllerWithSensor_bias_connections_set(swigCPtr, (value == null) ? new HandleRef(null, IntPtr.Zero) : ixrarix.std.KeyVector.getCPtr(value));
    } 
    get {
      IntPtr cPtr = mte_csharpPINVOKE.mte_hvac_ControllerWithSensor_bias_connections_get(swigCPtr);
      ixrarix.std.KeyVector ret = (cPtr == IntPtr.Zero) ? null : new ixrarix.std.KeyVector(cPtr, false);
      return ret;
    } 
  }

  public SetpointData heating_data {
    set {
      // Unlike the KeyVector setters, this one makes no null test of its own and relies on
      // SetpointData.getCPtr to produce the handle.
      mte_csharpPINVOKE.mte_hvac_ControllerWithSensor_heating_data_set(swigCPtr, SetpointData.getCPtr(value));
    } 
    get {
      IntPtr cPtr = mte_csharpPINVOKE.mte_hvac_ControllerWithSensor_heating_data_get(swigCPtr);
      // A zero pointer from native code gives null; otherwise the wrapper is made non-owning, so
      // disposing it never frees the native setpoint data.
      SetpointData ret = (cPtr == IntPtr.Zero) ? null : new SetpointData(cPtr, false);
      return ret;
    } 
  }

  public SetpointData cooling_data {
    set {
      mte_csharpPINVOKE.mte_hvac_ControllerWithSensor_cooling_data_set(swigCPtr, SetpointData.getCPtr(value));
    } 
    get {
      IntPtr cPtr = mte_csharpPINVOKE.mte_hvac_ControllerWithSensor_cooling_data_get(swigCPtr);
      SetpointData ret = (cPtr == IntPtr.Zero) ? null : new SetpointData(cPtr, false);
      return ret;
    } 
  }

  /// <summary>
  /// Works like heating_data with SensorData wrappers. Each read builds a fresh wrapper, so two
  /// reads give two distinct .NET objects for the same native data and reference comparison between
  /// them is false.
  /// </summary>
  public SensorData on_off_sensor_data {
    set {
      mte_csharpPINVOKE.mte_hvac_ControllerWithSensor_on_off_sensor_data_set(swigCPtr, SensorData.getCPtr(value));
    } 
    get {
      IntPtr cPtr = mte_csharpPINVOKE.mte_hvac_ControllerWithSensor_on_off_sensor_data_get(swigCPtr);
      SensorData ret = (cPtr == IntPtr.Zero) ? null : new SensorData(cPtr, false);
      return ret;
    } 
  }

  public SensorData proportional_sensor_data {
    set {
      mte_csharpPINVOKE.mte_hvac_ControllerWithSensor_proportional_sensor_data_set(swigCPtr, SensorData.getCPtr(value));
    } 
    get {
      IntPtr cPtr = mte_csharpPINVOKE.mte_hvac_ControllerWithSensor_proportional_sensor_data_get(swigCPtr);
      SensorData ret = (cPtr == IntPtr.Zero) ? null : new SensorData(cPtr, false);
      return ret;
    } 
  }

  public double setpoint_profile_value_1 {
    set {
      mte_csharpPINVOKE.mte_hvac_ControllerWithSensor_setpoint_profile_value_1_set(swigCPtr, value);
    } 
    get {
      double ret = mte_csharpPINVOKE.mte_hvac_ControllerWithSensor_setpoint_profile_value_1_get(swigCPtr);
      return ret;
    } 
  }

  public double setpoint_profile_value_2 {
    set {
      mte_csharpPINVOKE.mte_hvac_ControllerWithSensor_setpoint_profile_value_2_set(swigCPtr, value);
    } 
    get {
      double ret = mte_csharpPINVOKE.mte_hvac_ControllerWithSensor_setpoint_profile_value_2_get(swigCPtr);
      return ret;
    } 
  }

  public double midband_profile_value_1 {
    set {
      mte_csharpPINVOKE.mte_hvac_ControllerWithSensor_midband_profile_value_1_set(swigCPtr, value);
    } 
    get {
      double ret = mte_csharpPINVOKE.mte_hvac_ControllerWithSensor_midband_profile_value_1_get(swigCPtr);
      return ret;
    } 
  }

  public double midband_profile_value_2 {
    set {
      mte_csharpPINVOKE.mte_hvac_ControllerWithSensor_midband_profile_value_2_set(swigCPtr, value);
    } 
    get {
      double ret = mte_csharpPINVOKE.mte_hvac_ControllerWithSensor_midband_profile_value_2_get(swigCPtr);
      return ret;
    } 
  }

  public string setpoint_profile {
    set {
      mte_csharpPINVOKE.mte_hvac_ControllerWithSensor_setpoint_profile_set(swigCPtr, value);
      if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      string ret = mte_csharpPINVOKE.mte_hvac_ControllerWithSensor_setpoint_profile_get(swigCPtr);
      if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public string midband_profile {
    set {
      mte_csharpPINVOKE.mte_hvac_ControllerWithSensor_midband_profile_set(swigCPtr, value);
      if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      string ret = mte_csharpPINVOKE.mte_hvac_ControllerWithSensor_midband_profile_get(swigCPtr);
      if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public string setpoint_compact_profile {
    set {
      mte_csharpPINVOKE.mte_hvac_ControllerWithSensor_setpoint_compact_profile_set(swigCPtr, value);
      if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      string ret = mte_csharpPINVOKE.mte_hvac_ControllerWithSensor_setpoint_compact_profile_get(swigCPtr);
      if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public string midband_compact_profile {
    set {
      mte_csharpPINVOKE.mte_hvac_ControllerWithSensor_midband_compact_profile_set(swigCPtr, value);
      if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      string ret = mte_csharpPINVOKE.mte_hvac_ControllerWithSensor_midband_compact_profile_get(swigCPtr);
      if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public bool active_setpoint {
    set {
      mte_csharpPINVOKE.mte_hvac_ControllerWithSensor_active_setpoint_set(swigCPtr, value);
    } 
    get {
      bool ret = mte_csharpPINVOKE.mte_hvac_ControllerWithSensor_active_setpoint_get(swigCPtr);
      return ret;
    } 
  }

  public double dead_band {
    set {
      mte_csharpPINVOKE.mte_hvac_ControllerWithSensor_dead_band_set(swigCPtr, value);
    } 
    get {
      double ret = mte_csharpPINVOKE.mte_hvac_ControllerWithSensor_dead_band_get(swigCPtr);
      return ret;
    } 
  }

  public bool high_sensor_input {
    set {
      mte_csharpPINVOKE.mte_hvac_ControllerWithSensor_high_sensor_input_set(swigCPtr, value);
    } 
    get {
      bool ret = mte_csharpPINVOKE.mte_hvac_ControllerWithSensor_high_sensor_input_get(swigCPtr);
      return ret;
    } 
  }

  public bool proportional_control_used {
    set {
      mte_csharpPINVOKE.mte_hvac_ControllerWithSensor_proportional_control_used_set(swigCPtr, value);
    } 
    get {
      bool ret = mte_csharpPINVOKE.mte_hvac_ControllerWithSensor_proportional_control_used_get(swigCPtr);
      return ret;
    } 
  }

  public string timeswitch_profile_id {
    set {
      mte_csharpPINVOKE.mte_hvac_ControllerWithSensor_timeswitch_profile_id_set(swigCPtr, value);
      if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      string ret = mte_csharpPINVOKE.mte_hvac_ControllerWithSensor_timeswitch_profile_id_get(swigCPtr);
      if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// Creates a new native controller and owns it, so Dispose on this wrapper deletes it unless
  /// ownership was first handed away with swigRelease.
  /// </summary>
  public ControllerWithSensor() : this(mte_csharpPINVOKE.new_mte_hvac_ControllerWithSensor(), true) {
  }

}

}
