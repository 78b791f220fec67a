/*
 * Extends the chiller wrapper with electric-chiller settings: a minimum part load ratio, the
 * compressor heat gain to the condenser loop, and three SystemCurve references. It keeps its own
 * handle to the native object alongside the handle held by each base level, and its Dispose runs
 * before theirs.
 */
using System;
using System.Runtime.InteropServices;

namespace ixrarix.mte.hvac {
  
public class AbstractElectricChiller : AbstractChiller {
  private HandleRef swigCPtr;

  /// <summary>
  /// The base constructor receives the pointer after the upcast call, while this level stores the
  /// original, so calls declared for this class receive it typed as this class.
  /// </summary>
  internal AbstractElectricChiller(IntPtr cPtr, bool cMemoryOwn) : base(mte_csharpPINVOKE.mte_hvac_AbstractElectricChiller_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(AbstractElectricChiller obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  internal static HandleRef swigRelease(AbstractElectricChiller obj) {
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

  protected override void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        // This class and AbstractChiller share one inherited ownership flag. Clearing it here
        // means AbstractChiller.Dispose, which runs next through base.Dispose, finds it false and
        // only zeroes its own handle, so the native object is deleted once.
        if (swigCMemOwn) {
          swigCMemOwn = false;
          mte_csharpPINVOKE.delete_mte_hvac_AbstractElectricChiller(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public double min_part_load_ratio {
    set {
      mte_csharpPINVOKE.mte_hvac_AbstractElectricChiller_min_part_load_ratio_set(swigCPtr, value);
    } 
    get {
      double ret = mte_csharpPINVOKE.mte_hvac_AbstractElectricChiller_min_part_load_ratio_get(swigCPtr);
      return ret;
    } 
  }

  public double compressor_heat_gain_to_condenser_loop {
    set {
      mte_csharpPINVOKE.mte_hvac_AbstractElectricChiller_compressor_heat_gain_to_condenser_loop_set(swigCPtr, value);
    } 
    get {
      double ret = mte_csharpPINVOKE.mte_hvac_AbstractElectricChiller_compressor_heat_gain_to_condenser_loop_get(swigCPtr);
      return ret;
    } 
  }

  public SystemCurve curve_fcaptt {
    set {
      // A null curve passes the zero handle from SystemCurve.getCPtr to the native setter.
      mte_csharpPINVOKE.mte_hvac_AbstractElectricChiller_curve_fcaptt_set(swigCPtr, SystemCurve.getCPtr(value));
    } 
    get {
      IntPtr cPtr = mte_csharpPINVOKE.mte_hvac_AbstractElectricChiller_curve_fcaptt_get(swigCPtr);
      // The returned wrapper is built with ownership false, so it is marked as not owning the
      // native curve, and a zero pointer yields null; the two curve properties below behave the
      // same way.
      return (cPtr == IntPtr.Zero) ? null : new SystemCurve(cPtr, false);
    } 
  }

  public SystemCurve curve_feirtt {
    set {
      mte_csharpPINVOKE.mte_hvac_AbstractElectricChiller_curve_feirtt_set(swigCPtr, SystemCurve.getCPtr(value));
    } 
    get {
      IntPtr cPtr = mte_csharpPINVOKE.mte_hvac_AbstractElectricChiller_curve_feirtt_get(swigCPtr);
      return (cPtr == IntPtr.Zero) ? null : new SystemCurve(cPtr, false);
    } 
  }

  public SystemCurve curve_feirpt {
    set {
      mte_csharpPINVOKE.mte_hvac_AbstractElectricChiller_curve_feirpt_set(swigCPtr, SystemCurve.getCPtr(value));
    } 
    get {
      IntPtr cPtr = mte_csharpPINVOKE.mte_hvac_AbstractElectricChiller_curve_feirpt_get(swigCPtr);
      return (cPtr == IntPtr.Zero) ? null : new SystemCurve(cPtr, false);
    } 
  }

  public AbstractElectricChiller() : this(mte_csharpPINVOKE.new_mte_hvac_AbstractElectricChiller(), true) {
  }

}

}
