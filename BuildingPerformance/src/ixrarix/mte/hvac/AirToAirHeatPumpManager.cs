/*
 * Wraps a native AirToAirHeatPumpManager in a disposable HandleRef. A wrapper built with ownership
 * deletes the native object once, through Dispose or the finalizer.
 */
namespace ixrarix.mte.hvac {

using System;
using System.Runtime.InteropServices;

public class AirToAirHeatPumpManager : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal AirToAirHeatPumpManager(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(AirToAirHeatPumpManager obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~AirToAirHeatPumpManager() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  /// <summary>
  /// Only an owning wrapper calls the native delete, and the handle is zeroed in every case where
  /// it was set.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          mte_csharpPINVOKE.delete_mte_hvac_AirToAirHeatPumpManager(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

}

}
