/*
 * Holds the native option set for a shading run. It covers two file names, a core count, a design
 * day, a month range, diffuse and below-ground switches, a program mode, a ground height and
 * obstruction flags. Each property writes or reads the native object immediately, so there is no
 * separate apply step on this side. Only the two string properties check for and rethrow a native
 * failure; numeric and flag properties pass values straight through.
 */
namespace ixrarix.mte.suncast {

using System;
using System.Runtime.InteropServices;

public class SunCastOptions : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal SunCastOptions(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(SunCastOptions obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  internal static HandleRef swigRelease(SunCastOptions obj) {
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

  ~SunCastOptions() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  /// <summary>
  /// A second Dispose, or one after swigRelease, finds a zero handle and does nothing.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          mte_csharpPINVOKE.delete_mte_suncast_SunCastOptions(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// Rethrows any failure the native side records during this call.
  /// </summary>
  public string gsk_filename {
    set {
      mte_csharpPINVOKE.mte_suncast_SunCastOptions_gsk_filename_set(swigCPtr, value);
      if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      string ret = mte_csharpPINVOKE.mte_suncast_SunCastOptions_gsk_filename_get(swigCPtr);
      if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public string shd_filename {
    set {
      mte_csharpPINVOKE.mte_suncast_SunCastOptions_shd_filename_set(swigCPtr, value);
      if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      string ret = mte_csharpPINVOKE.mte_suncast_SunCastOptions_shd_filename_get(swigCPtr);
      if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// ushort caps the count at 65535 on this side, and 0 passes through without a managed check.
  /// </summary>
  public ushort number_of_cores {
    set {
      mte_csharpPINVOKE.mte_suncast_SunCastOptions_number_of_cores_set(swigCPtr, value);
    } 
    get {
      ushort ret = mte_csharpPINVOKE.mte_suncast_SunCastOptions_number_of_cores_get(swigCPtr);
      return ret;
    } 
  }

  public byte design_day {
    set {
      mte_csharpPINVOKE.mte_suncast_SunCastOptions_design_day_set(swigCPtr, value);
    } 
    get {
      byte ret = mte_csharpPINVOKE.mte_suncast_SunCastOptions_design_day_get(swigCPtr);
      return ret;
    } 
  }

  /// <summary>
  /// first_month and last_month are bytes with no managed range or order check. For example,
  /// first_month 13, or a first_month above last_month, reaches native code unchanged.
  /// </summary>
  public byte first_month {
    set {
      mte_csharpPINVOKE.mte_suncast_SunCastOptions_first_month_set(swigCPtr, value);
    } 
    get {
      byte ret = mte_csharpPINVOKE.mte_suncast_SunCastOptions_first_month_get(swigCPtr);
      return ret;
    } 
  }

  public byte last_month {
    set {
      mte_csharpPINVOKE.mte_suncast_SunCastOptions_last_month_set(swigCPtr, value);
    } 
    get {
      byte ret = mte_csharpPINVOKE.mte_suncast_SunCastOptions_last_month_get(swigCPtr);
      return ret;
    } 
  }

  public bool calculate_diffuse {
    set {
      mte_csharpPINVOKE.mte_suncast_SunCastOptions_calculate_diffuse_set(swigCPtr, value);
    } 
    get {
      bool ret = mte_csharpPINVOKE.mte_suncast_SunCastOptions_calculate_diffuse_get(swigCPtr);
      return ret;
    } 
  }

  /// <summary>
  /// The mode crosses as a byte and is cast back on read. In the default unchecked context, a value
  /// outside byte range would keep only its low 8 bits.
  /// </summary>
  public SunCastMode program_mode {
    set {
      mte_csharpPINVOKE.mte_suncast_SunCastOptions_program_mode_set(swigCPtr, (byte)value);
    } 
    get {
      SunCastMode ret = (SunCastMode)mte_csharpPINVOKE.mte_suncast_SunCastOptions_program_mode_get(swigCPtr);
      return ret;
    } 
  }

  public bool show_below_ground {
    set {
      mte_csharpPINVOKE.mte_suncast_SunCastOptions_show_below_ground_set(swigCPtr, value);
    } 
    get {
      bool ret = mte_csharpPINVOKE.mte_suncast_SunCastOptions_show_below_ground_get(swigCPtr);
      return ret;
    } 
  }

  public double ground_height {
    set {
      mte_csharpPINVOKE.mte_suncast_SunCastOptions_ground_height_set(swigCPtr, value);
    } 
    get {
      double ret = mte_csharpPINVOKE.mte_suncast_SunCastOptions_ground_height_get(swigCPtr);
      return ret;
    } 
  }

  /// <summary>
  /// Passed as a raw byte; no flag combination is validated here.
  /// </summary>
  public byte obstruction_flags {
    set {
      mte_csharpPINVOKE.mte_suncast_SunCastOptions_obstruction_flags_set(swigCPtr, value);
    } 
    get {
      byte ret = mte_csharpPINVOKE.mte_suncast_SunCastOptions_obstruction_flags_get(swigCPtr);
      return ret;
    } 
  }

  /// <summary>
  /// Creates and owns a native options object. Initial field values are whatever the native
  /// constructor sets.
  /// </summary>
  public SunCastOptions() : this(mte_csharpPINVOKE.new_mte_suncast_SunCastOptions(), true) {
  }

}

}
