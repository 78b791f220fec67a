/*
 * Wraps a native wind generator record: a model and meter Key, a presence flag, hub height, power,
 * and a power curve held as a native vector. Scalar properties read and write native fields
 * directly. The curve getter returns a non-owning wrapper over the vector held inside this object.
 */
namespace ixrarix {
namespace mte {
namespace renewables {

using System;
using System.Runtime.InteropServices;

public class Wind : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal Wind(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(Wind obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  internal static HandleRef swigRelease(Wind obj) {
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

  ~Wind() {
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
          mte_csharpPINVOKE.delete_mte_renewables_Wind(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public Key model_id {
    set {
      mte_csharpPINVOKE.mte_renewables_Wind_model_id_set(swigCPtr, (int)value);
    } 
    get {
      return (Key)mte_csharpPINVOKE.mte_renewables_Wind_model_id_get(swigCPtr);
    } 
  }

  /// <summary>
  /// The bool is marshalled by the P/Invoke declaration on each get and set.
  /// </summary>
  public bool wind_present {
    set {
      mte_csharpPINVOKE.mte_renewables_Wind_wind_present_set(swigCPtr, value);
    } 
    get {
      return mte_csharpPINVOKE.mte_renewables_Wind_wind_present_get(swigCPtr);
    } 
  }

  public double gen_hub_height {
    set {
      mte_csharpPINVOKE.mte_renewables_Wind_gen_hub_height_set(swigCPtr, value);
    } 
    get {
      return mte_csharpPINVOKE.mte_renewables_Wind_gen_hub_height_get(swigCPtr);
    } 
  }

  public double gen_power {
    set {
      mte_csharpPINVOKE.mte_renewables_Wind_gen_power_set(swigCPtr, value);
    } 
    get {
      return mte_csharpPINVOKE.mte_renewables_Wind_gen_power_get(swigCPtr);
    } 
  }

  public ixrarix.std.WindPowerCurveItemVector power_curve {
    set {
      // getCPtr only lends the vector's handle, so the caller keeps ownership of the value passed
      // in, and a null value sends a zero handle.
      mte_csharpPINVOKE.mte_renewables_Wind_power_curve_set(swigCPtr, ixrarix.std.WindPowerCurveItemVector.getCPtr(value));
    } 
    get {
      // Each read builds a new wrapper, and a zero pointer yields null.
      IntPtr cPtr = mte_csharpPINVOKE.mte_renewables_Wind_power_curve_get(swigCPtr);
      // false means disposing the returned vector never deletes the curve. Its handle is tied to
      // the new wrapper, not to this Wind, so keep this Wind referenced while the vector is in
      // use.
      return (cPtr == IntPtr.Zero) ? null : new ixrarix.std.WindPowerCurveItemVector(cPtr, false);
    } 
  }

  public Key meter_id {
    set {
      mte_csharpPINVOKE.mte_renewables_Wind_meter_id_set(swigCPtr, (int)value);
    } 
    get {
      return (Key)mte_csharpPINVOKE.mte_renewables_Wind_meter_id_get(swigCPtr);
    } 
  }

  /// <summary>
  /// Creates and owns a native wind record.
  /// </summary>
  public Wind() : this(mte_csharpPINVOKE.new_mte_renewables_Wind(), true) {
  }

}

}
}
}
