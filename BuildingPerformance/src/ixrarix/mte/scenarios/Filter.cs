/*
 * Exposes one native filter record to managed code, and each property reads or writes the native
 * field through mte_csharpPINVOKE. The wrapper holds a HandleRef and an ownership flag. The public
 * constructor allocates and owns a new record; Dispose or the finalizer deletes the record only
 * when the wrapper owns it, and swigRelease hands ownership to a caller. String properties rethrow
 * any exception the native call left pending, and enum properties cross the boundary as int.
 */
namespace ixrarix.mte.scenarios {

using System;
using System.Runtime.InteropServices;

public class Filter : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal Filter(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(Filter obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Throws unless this wrapper owns the record; otherwise it clears ownership before Dispose, so
  /// only the handle is zeroed, and it returns the handle captured earlier.
  /// </summary>
  internal static HandleRef swigRelease(Filter obj) {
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

  ~Filter() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  /// <summary>
  /// Clearing the flag before the delete and zeroing the handle afterwards make any second call do
  /// nothing.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          mte_csharpPINVOKE.delete_mte_scenarios_Filter(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public string variable {
    set {
      mte_csharpPINVOKE.mte_scenarios_Filter_variable_set(swigCPtr, value);
      if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      string ret = mte_csharpPINVOKE.mte_scenarios_Filter_variable_get(swigCPtr);
      if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// FilterCompare and FilterJoin values travel as int and are cast back unchecked, so an int that
  /// the enum does not name still comes through.
  /// </summary>
  public FilterCompare compare {
    set {
      mte_csharpPINVOKE.mte_scenarios_Filter_compare_set(swigCPtr, (int)value);
    } 
    get {
      return (FilterCompare)mte_csharpPINVOKE.mte_scenarios_Filter_compare_get(swigCPtr);
    } 
  }

  /// <summary>
  /// In the setter, value means the incoming string and not this property; the pending-exception
  /// check rethrows a native failure once the call returns.
  /// </summary>
  public string value {
    set {
      mte_csharpPINVOKE.mte_scenarios_Filter_value_set(swigCPtr, value);
      if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      string ret = mte_csharpPINVOKE.mte_scenarios_Filter_value_get(swigCPtr);
      if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public string units {
    set {
      mte_csharpPINVOKE.mte_scenarios_Filter_units_set(swigCPtr, value);
      if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      string ret = mte_csharpPINVOKE.mte_scenarios_Filter_units_get(swigCPtr);
      if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public bool invert {
    set {
      mte_csharpPINVOKE.mte_scenarios_Filter_invert_set(swigCPtr, value);
    } 
    get {
      return mte_csharpPINVOKE.mte_scenarios_Filter_invert_get(swigCPtr);
    } 
  }

  public FilterJoin join {
    set {
      mte_csharpPINVOKE.mte_scenarios_Filter_join_set(swigCPtr, (int)value);
    } 
    get {
      return (FilterJoin)mte_csharpPINVOKE.mte_scenarios_Filter_join_get(swigCPtr);
    } 
  }

  /// <summary>
  /// Allocates a new native filter and owns it, so the wrapper must be disposed or finalized to
  /// free it.
  /// </summary>
  public Filter() : this(mte_csharpPINVOKE.new_mte_scenarios_Filter(), true) {
  }

}

}
