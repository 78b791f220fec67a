/*
 * Wraps a native solar-results space lookup object as an opaque, disposable handle; nothing is
 * read or written through it, and an owned pointer is deleted once when Dispose or the finalizer
 * runs.
 */
namespace ixrarix.mte.results {

using System;
using System.Runtime.InteropServices;

public class SolarResultsSpaceLookup : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal SolarResultsSpaceLookup(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(SolarResultsSpaceLookup obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~SolarResultsSpaceLookup() {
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
          mte_csharpPINVOKE.delete_mte_results_SolarResultsSpaceLookup(swigCPtr);
        }
        // Zeroing the handle marks the wrapper as released, so later Dispose calls skip the whole
        // block.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

}

}
