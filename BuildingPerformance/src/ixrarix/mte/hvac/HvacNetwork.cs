/*
 * Exposes a native HVAC network record with an id, a name and a description to C#. It is a
 * disposable root class with no base, so it holds the native pointer and the ownership flag
 * itself. The string accessors check for an exception recorded by native code right after each
 * call and rethrow it in managed code.
 */
using System;
using System.Runtime.InteropServices;

namespace ixrarix.mte.hvac {

public class HvacNetwork : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal HvacNetwork(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(HvacNetwork obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  internal static HandleRef swigRelease(HvacNetwork obj) {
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
  /// The finalizer frees an owned native object that was never disposed, and Dispose() suppresses
  /// it once cleanup has run.
  /// </summary>
  ~HvacNetwork() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  /// <summary>
  /// The disposing flag is not consulted, so explicit cleanup and finalizer cleanup take the same
  /// path.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          mte_csharpPINVOKE.delete_mte_hvac_HvacNetwork(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public Key id { 
    set { 
      // The key crosses as an int, cast through long, and is widened back through long on read.
      mte_csharpPINVOKE.mte_hvac_HvacNetwork_id_set(swigCPtr, (int)(long)value); 
      } 
    get { 
      Key ret = (Key)(long)mte_csharpPINVOKE.mte_hvac_HvacNetwork_id_get(swigCPtr);
      return ret;
      } 
    }

  public string name { 
    set { 
      mte_csharpPINVOKE.mte_hvac_HvacNetwork_name_set(swigCPtr, value); 
      // The pending check must come straight after the native call, because that is where a
      // failure during the string transfer becomes a managed exception.
      if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
      } 
    get { 
      string ret = mte_csharpPINVOKE.mte_hvac_HvacNetwork_name_get(swigCPtr);
      if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
      return ret;
      } 
    }

  public string description { 
    set { 
      mte_csharpPINVOKE.mte_hvac_HvacNetwork_description_set(swigCPtr, value); 
      if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
      } 
    get { 
      string ret = mte_csharpPINVOKE.mte_hvac_HvacNetwork_description_get(swigCPtr);
      if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
      return ret;
      } 
    }

  public HvacNetwork() : this(mte_csharpPINVOKE.new_mte_hvac_HvacNetwork(), true) {
  }

}

}
