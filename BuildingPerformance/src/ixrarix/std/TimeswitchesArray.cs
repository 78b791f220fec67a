/*
 * Wraps a native object by handle for mte_csharpPINVOKE calls and deletes it with
 * delete_std_TimeswitchesArray only if swigCMemOwn was set.
 */
namespace ixrarix.std {

using System;
using System.Runtime.InteropServices;

public class TimeswitchesArray : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal TimeswitchesArray(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(TimeswitchesArray obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~TimeswitchesArray() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  /// <summary>
  /// Under lock(this), the flag reset and the handle reset make this run its native delete at most
  /// once. A non-owning wrapper only forgets its handle.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          mte_csharpPINVOKE.delete_std_TimeswitchesArray(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

}

}
