/*
 * Wraps a native default-assignments object behind a handle so that its three members can be read
 * and replaced from C#. Instances made with the public constructor own the native object and
 * delete it in Dispose or the finalizer. Instances built from a raw pointer with cMemoryOwn false
 * only borrow it. The object-typed getters hand back fresh borrowing wrappers, and the setters
 * pass another wrapper's handle obtained through its getCPtr.
 */
using System;
using System.Runtime.InteropServices;

namespace ixrarix.mte.project;

public class DefaultAssignments : IDisposable {
  /// <summary>
  /// HandleRef keeps this wrapper reachable for the whole of each native call that receives the
  /// pointer.
  /// </summary>
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal DefaultAssignments(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(DefaultAssignments obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Gives up ownership to the caller. It throws when nothing is owned, and clears the flag before
  /// Dispose so the native object survives. It then returns the handle captured beforehand.
  /// </summary>
  internal static HandleRef swigRelease(DefaultAssignments obj) {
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

  ~DefaultAssignments() {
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
          mte_csharpPINVOKE.delete_mte_project_DefaultAssignments(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public ixrarix.std.TemplateData templates {
    set {
      mte_csharpPINVOKE.mte_project_DefaultAssignments_templates_set(swigCPtr, ixrarix.std.TemplateData.getCPtr(value));
    } 
    get {
      // A zero pointer becomes null. Otherwise a new wrapper is made with ownership false, so
      // disposing it never deletes the member, and each read yields a distinct C# object.
      IntPtr cPtr = mte_csharpPINVOKE.mte_project_DefaultAssignments_templates_get(swigCPtr);
      return (cPtr == IntPtr.Zero) ? null : new ixrarix.std.TemplateData(cPtr, false);
    } 
  }

  public ixrarix.std.ConstructionData constructions {
    set {
      mte_csharpPINVOKE.mte_project_DefaultAssignments_constructions_set(swigCPtr, ixrarix.std.ConstructionData.getCPtr(value));
    } 
    get {
      IntPtr cPtr = mte_csharpPINVOKE.mte_project_DefaultAssignments_constructions_get(swigCPtr);
      return (cPtr == IntPtr.Zero) ? null : new ixrarix.std.ConstructionData(cPtr, false);
    } 
  }

  public ixrarix.std.TemplateData macroflo_openings {
    set {
      mte_csharpPINVOKE.mte_project_DefaultAssignments_macroflo_openings_set(swigCPtr, ixrarix.std.TemplateData.getCPtr(value));
    } 
    get {
      IntPtr cPtr = mte_csharpPINVOKE.mte_project_DefaultAssignments_macroflo_openings_get(swigCPtr);
      return (cPtr == IntPtr.Zero) ? null : new ixrarix.std.TemplateData(cPtr, false);
    } 
  }

  public DefaultAssignments() : this(mte_csharpPINVOKE.new_mte_project_DefaultAssignments(), true) {
  }

}
