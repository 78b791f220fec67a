/*
 * Exposes a native heating coil to C# as a subclass of Coil. Each property reads or writes one
 * field of the native object through a pair of mte_csharpPINVOKE calls keyed by swigCPtr. An
 * instance either owns its native object, when made by the public constructor, or only views one
 * passed in with ownership false. Dispose deletes the native object only in the owning case.
 */
using System;
using System.Runtime.InteropServices;

namespace ixrarix.mte.hvac {

public class HeatingCoil : Coil {
  private HandleRef swigCPtr;

  /// <summary>
  /// The base gets the pointer converted by the upcast call, while this class keeps the original
  /// pointer, so base and derived calls each use the pointer their native functions expect.
  /// </summary>
  internal HeatingCoil(IntPtr cPtr, bool cMemoryOwn) : base(mte_csharpPINVOKE.mte_hvac_HeatingCoil_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(HeatingCoil obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  internal static HandleRef swigRelease(HeatingCoil obj) {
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
        if (swigCMemOwn) {
          // The ownership flag is cleared before the delete, so a second Dispose or the base chain
          // finds nothing owned to free.
          swigCMemOwn = false;
          mte_csharpPINVOKE.delete_mte_hvac_HeatingCoil(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public ixrarix.mte.hvac.HeatingCoilSystemType system_type { 
    get { 
      return (ixrarix.mte.hvac.HeatingCoilSystemType)mte_csharpPINVOKE.mte_hvac_HeatingCoil_system_type_get(swigCPtr); 
      } 
    set { 
      mte_csharpPINVOKE.mte_hvac_HeatingCoil_system_type_set(swigCPtr, (int)value); 
      } 
    }

  public Key heat_source_id { 
    get { 
      return (Key)(long)mte_csharpPINVOKE.mte_hvac_HeatingCoil_heat_source_id_get(swigCPtr); 
      } 
    set { 
      // The Key reaches native code as an int, by casting through long.
      mte_csharpPINVOKE.mte_hvac_HeatingCoil_heat_source_id_set(swigCPtr, (int)(long)value); 
      } 
    }

  public Key loop_circuit_id { 
    get { 
      return (Key)(long)mte_csharpPINVOKE.mte_hvac_HeatingCoil_loop_circuit_id_get(swigCPtr); 
      } 
    set { 
      mte_csharpPINVOKE.mte_hvac_HeatingCoil_loop_circuit_id_set(swigCPtr, (int)(long)value); 
      } 
    }

  public HeatingCoil() : this(mte_csharpPINVOKE.new_mte_hvac_HeatingCoil(), true) {
  }

}

}
