/*
 * Wraps a native record of a component's inlet and outlet connections, each held as a KeyVector.
 * It has no base class, so it keeps its own flag and finalizer and follows the same release rules
 * as ChillerConditionData: delete at most once, then zero the handle. Both properties return a new
 * non-owning wrapper on each read.
 */
namespace ixrarix.mte.hvac {
using System;
using System.Runtime.InteropServices;

public class ComponentConnections : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal ComponentConnections(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(ComponentConnections obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Transfers ownership out. It throws if this wrapper does not own the object; otherwise it
  /// clears the flag so that Dispose zeroes the handle without deleting, and returns the pointer
  /// the caller now manages.
  /// </summary>
  internal static HandleRef swigRelease(ComponentConnections obj) {
    if (obj != null) {
      if (!obj.swigCMemOwn)
        throw new global::System.ApplicationException("Cannot release ownership as memory is not owned");
      HandleRef ptr = obj.swigCPtr;
      obj.swigCMemOwn = false;
      obj.Dispose();
      return ptr;
    } else {
      return new HandleRef(null, IntPtr.Zero);
    }
  }

  ~ComponentConnections() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    global::System.GC.SuppressFinalize(this);
  }

  /// <summary>
  /// Whether called from Dispose(), the finalizer or swigRelease, the delete happens only while the
  /// flag is set, and the zero-handle check makes later calls do nothing.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          mte_csharpPINVOKE.delete_mte_hvac_ComponentConnections(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// A zero pointer from the native getter reads as null; otherwise the KeyVector wrapper is built
  /// with ownership false. The setter passes the vector's handle, which is zero when the value is
  /// null.
  /// </summary>
  public ixrarix.std.KeyVector inlet_connections { set { mte_csharpPINVOKE.mte_hvac_ComponentConnections_inlet_connections_set(swigCPtr, ixrarix.std.KeyVector.getCPtr(value)); } get { IntPtr cPtr = mte_csharpPINVOKE.mte_hvac_ComponentConnections_inlet_connections_get(swigCPtr); return (cPtr == IntPtr.Zero) ? null : new ixrarix.std.KeyVector(cPtr, false); } }
  public ixrarix.std.KeyVector outlet_connections { set { mte_csharpPINVOKE.mte_hvac_ComponentConnections_outlet_connections_set(swigCPtr, ixrarix.std.KeyVector.getCPtr(value)); } get { IntPtr cPtr = mte_csharpPINVOKE.mte_hvac_ComponentConnections_outlet_connections_get(swigCPtr); return (cPtr == IntPtr.Zero) ? null : new ixrarix.std.KeyVector(cPtr, false); } }

  /// <summary>
  /// Creates a new native record owned by this wrapper.
  /// </summary>
  public ComponentConnections() : this(mte_csharpPINVOKE.new_mte_hvac_ComponentConnections(), true) {
  }

}

}
