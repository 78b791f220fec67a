/*
 * Base wrapper for the native HVAC components, holding the ownership flag and the finalizer that
 * subclasses such as ChilledWaterLoop, Coil and CombinedHeatAndPower depend on. Subclasses pass an
 * upcast pointer into the internal constructor and override Dispose(bool). Because the finalizer
 * and Dispose() both call that virtual method, the most derived override runs first and deletes
 * the object, after which this level only clears its handle. The properties cover identifiers on
 * every component, converting Key values to int and checking for native exceptions on string
 * access.
 */
namespace ixrarix.mte.hvac {
using System;
using System.Runtime.InteropServices;

public class Component : IDisposable {
  private HandleRef swigCPtr;
  /// <summary>
  /// Protected so that subclass Dispose overrides can read and clear it. One flag covers the whole
  /// object even though each level keeps its own handle.
  /// </summary>
  protected bool swigCMemOwn;

  internal Component(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(Component obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  internal static HandleRef swigRelease(Component obj) {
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

  /// <summary>
  /// Calls the virtual Dispose, so a subclass override and its native delete still run for an
  /// owning wrapper that was never disposed.
  /// </summary>
  ~Component() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    global::System.GC.SuppressFinalize(this);
  }

  /// <summary>
  /// Deletes only while the flag is still set: for a plain owning Component that happens here,
  /// whereas a subclass override has already cleared the flag before calling in.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          mte_csharpPINVOKE.delete_mte_hvac_Component(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// Key values are cast to int for the native setter, and the int from the getter is cast back to
  /// Key.
  /// </summary>
  public Key id { set { mte_csharpPINVOKE.mte_hvac_Component_id_set(swigCPtr, (int)value); } get { return (Key)mte_csharpPINVOKE.mte_hvac_Component_id_get(swigCPtr); } }
  /// <summary>
  /// In both directions, an exception recorded during the native call is rethrown, so a native
  /// failure raises a managed exception here. The getter checks before it returns the string.
  /// </summary>
  public string import_id { set { mte_csharpPINVOKE.mte_hvac_Component_import_id_set(swigCPtr, value); if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve(); } get { string ret = mte_csharpPINVOKE.mte_hvac_Component_import_id_get(swigCPtr); if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve(); return ret; } }
  public string reference { set { mte_csharpPINVOKE.mte_hvac_Component_reference_set(swigCPtr, value); if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve(); } get { string ret = mte_csharpPINVOKE.mte_hvac_Component_reference_get(swigCPtr); if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve(); return ret; } }
  public long multiplex_layer_number { set { mte_csharpPINVOKE.mte_hvac_Component_multiplex_layer_number_set(swigCPtr, value); } get { return mte_csharpPINVOKE.mte_hvac_Component_multiplex_layer_number_get(swigCPtr); } }
  public Key multiplex_id { set { mte_csharpPINVOKE.mte_hvac_Component_multiplex_id_set(swigCPtr, (int)value); } get { return (Key)mte_csharpPINVOKE.mte_hvac_Component_multiplex_id_get(swigCPtr); } }
  public Key prototype_system_id { set { mte_csharpPINVOKE.mte_hvac_Component_prototype_system_id_set(swigCPtr, (int)value); } get { return (Key)mte_csharpPINVOKE.mte_hvac_Component_prototype_system_id_get(swigCPtr); } }

  /// <summary>
  /// Creates a standalone native component owned by this wrapper.
  /// </summary>
  public Component() : this(mte_csharpPINVOKE.new_mte_hvac_Component(), true) {
  }

}

}
