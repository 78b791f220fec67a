/*
 * Wraps a native BenchmarkResult, exposing its deciles vector through a property that reads and
 * writes native memory. The public constructor creates an owned native object, which Dispose or
 * the finalizer deletes once.
 */
namespace ixrarix.mte {

using System;
using System.Runtime.InteropServices;

public class BenchmarkResult : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal BenchmarkResult(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(BenchmarkResult obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~BenchmarkResult() {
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
          mte_csharpPINVOKE.delete_mte_BenchmarkResult(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// Get wraps the returned pointer without ownership, so disposing that DoubleVector never deletes
  /// the vector held by this result. A zero pointer yields null, and setting null passes a zero
  /// pointer.
  /// </summary>
  public ixrarix.std.DoubleVector deciles {
    set {
      mte_csharpPINVOKE.mte_BenchmarkResult_deciles_set(swigCPtr, ixrarix.std.DoubleVector.getCPtr(value));
    } 
    get {
      IntPtr cPtr = mte_csharpPINVOKE.mte_BenchmarkResult_deciles_get(swigCPtr);
      ixrarix.std.DoubleVector ret = (cPtr == IntPtr.Zero) ? null : new ixrarix.std.DoubleVector(cPtr, false);
      return ret;
    } 
  }

  /// <summary>
  /// Creates a fresh native object and marks this wrapper as its owner.
  /// </summary>
  public BenchmarkResult() : this(mte_csharpPINVOKE.new_mte_BenchmarkResult(), true) {
  }

}

}
