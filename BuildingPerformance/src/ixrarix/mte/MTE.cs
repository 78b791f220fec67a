/*
 * Wraps native objects for C# through the P/Invoke calls in mte_csharpPINVOKE. Each wrapper keeps
 * a HandleRef to a native pointer and a flag saying whether it owns that memory; only an owning
 * wrapper deletes the native object, once, on Dispose or finalization. Properties keep no managed
 * copy and forward every get and set to a native call, and the string accessors rethrow any
 * exception the native side left pending. ProgressReporterBase also runs the other way: after
 * creating its native object it uses reflection to find which progress methods a subclass
 * overrides and hands native code delegates for those, so native progress reports reach the C#
 * overrides.
 */
namespace ixrarix.mte {

using System;
using System.Runtime.InteropServices;


/// <summary>
/// Holds five values (azi, alt, gross_area, element_type, import_id) in a native object; the
/// wrapper stores none of them itself.
/// </summary>
public class PolygonSummary : IDisposable {
  private HandleRef swigCPtr;
  /// <summary>
  /// True when this wrapper must delete the native object; it is cleared before any delete so the
  /// delete cannot run twice.
  /// </summary>
  protected bool swigCMemOwn;

  /// <summary>
  /// cMemoryOwn false gives a view whose native memory is freed elsewhere, so disposing it only
  /// drops the pointer.
  /// </summary>
  internal PolygonSummary(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null wrapper maps to a zero handle, so native calls receive a null pointer instead of a
  /// NullReferenceException.
  /// </summary>
  internal static HandleRef getCPtr(PolygonSummary obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Hands ownership to the caller: the flag is cleared before Dispose, so Dispose zeroes this
  /// wrapper's handle without deleting, and the returned handle still points at live native memory.
  /// It throws when this wrapper does not own the memory.
  /// </summary>
  internal static HandleRef swigRelease(PolygonSummary obj) {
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
  /// Frees an owned native object if Dispose was never called; the disposing argument does not
  /// change what the cleanup does.
  /// </summary>
  ~PolygonSummary() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  /// <summary>
  /// The lock serialises an explicit Dispose with other callers, and zeroing the handle makes every
  /// later call do nothing.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          mte_csharpPINVOKE.delete_mte_PolygonSummary(swigCPtr);
        }
        // Zeroed even for non-owning views, so a disposed wrapper passes a null pointer to later
        // native calls.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public double azi {
    set {
      mte_csharpPINVOKE.mte_PolygonSummary_azi_set(swigCPtr, value);
    } 
    get {
      double ret = mte_csharpPINVOKE.mte_PolygonSummary_azi_get(swigCPtr);
      return ret;
    } 
  }

  public double alt {
    set {
      mte_csharpPINVOKE.mte_PolygonSummary_alt_set(swigCPtr, value);
    } 
    get {
      double ret = mte_csharpPINVOKE.mte_PolygonSummary_alt_get(swigCPtr);
      return ret;
    } 
  }

  public double gross_area {
    set {
      mte_csharpPINVOKE.mte_PolygonSummary_gross_area_set(swigCPtr, value);
    } 
    get {
      double ret = mte_csharpPINVOKE.mte_PolygonSummary_gross_area_get(swigCPtr);
      return ret;
    } 
  }

  public string element_type {
    set {
      mte_csharpPINVOKE.mte_PolygonSummary_element_type_set(swigCPtr, value);
      // A native failure during the call is stored as pending rather than thrown across the native
      // boundary; it is rethrown here once the call has returned.
      if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      string ret = mte_csharpPINVOKE.mte_PolygonSummary_element_type_get(swigCPtr);
      if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public string import_id {
    set {
      mte_csharpPINVOKE.mte_PolygonSummary_import_id_set(swigCPtr, value);
      if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      string ret = mte_csharpPINVOKE.mte_PolygonSummary_import_id_get(swigCPtr);
      if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// Allocates a fresh native object that this wrapper owns.
  /// </summary>
  public PolygonSummary() : this(mte_csharpPINVOKE.new_mte_PolygonSummary(), true) {
  }

}

/// <summary>
/// Lets a C# subclass receive progress reports from native code by overriding progress_update or
/// progress_update_2.
/// </summary>
public class ProgressReporterBase : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;
  /// <summary>
  /// Kept in fields so the delegates given to native code stay reachable by the garbage collector
  /// while native code may still call them.
  /// </summary>
  private SwigDelegateProgressReporterBase_0 swigDelegate0;
  private SwigDelegateProgressReporterBase_1 swigDelegate1;

  internal ProgressReporterBase(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(ProgressReporterBase obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  internal static HandleRef swigRelease(ProgressReporterBase obj) {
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

  ~ProgressReporterBase() {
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
          mte_csharpPINVOKE.delete_mte_ProgressReporterBase(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public virtual bool progress_update(SimulationStage simulation_stage, int simulation_progress) {
    bool ret = mte_csharpPINVOKE.mte_ProgressReporterBase_progress_update(swigCPtr, (int)simulation_stage, simulation_progress);
    return ret;
  }

  /// <summary>
  /// If the runtime type overrides this method, control only gets here through a base call from
  /// that override, so a separate native entry point is used instead of the plain one.
  /// </summary>
  public virtual bool progress_update_2(SimulationStage simulation_stage, int simulation_progress, uint simulation_id) {
    if (!SwigDerivedClassHasMethod("progress_update_2", swigMethodTypes1)) {
      bool ret = mte_csharpPINVOKE.mte_ProgressReporterBase_progress_update_2(swigCPtr, (int)simulation_stage, simulation_progress, simulation_id);
      return ret;
    } else {
      bool ret = mte_csharpPINVOKE.mte_ProgressReporterBase_progress_update_2SwigExplicitProgressReporterBase(swigCPtr, (int)simulation_stage, simulation_progress, simulation_id);
      return ret;
    } 
  }

  /// <summary>
  /// The director connection needs swigCPtr, so it must run after the native object is created by
  /// the chained constructor.
  /// </summary>
  public ProgressReporterBase() : this(mte_csharpPINVOKE.new_mte_ProgressReporterBase(), true) {
    SwigDirectorConnect();
  }

  public delegate bool SwigDelegateProgressReporterBase_0(int simulation_stage, int simulation_progress);
  public delegate bool SwigDelegateProgressReporterBase_1(int simulation_stage, int simulation_progress, uint simulation_id);

  /// <summary>
  /// Only overridden methods get a delegate; for the others the matching field stays null and null
  /// is passed to native code.
  /// </summary>
  private void SwigDirectorConnect() {
    if (SwigDerivedClassHasMethod("progress_update", swigMethodTypes0))
      swigDelegate0 = new SwigDelegateProgressReporterBase_0(SwigDirectorMethodprogress_update);
    if (SwigDerivedClassHasMethod("progress_update_2", swigMethodTypes1))
      swigDelegate1 = new SwigDelegateProgressReporterBase_1(SwigDirectorMethodprogress_update_2);
    mte_csharpPINVOKE.mte_ProgressReporterBase_director_connect(swigCPtr, swigDelegate0, swigDelegate1);
  }

  /// <summary>
  /// Scans the runtime type's instance methods for one with this name and exactly these parameter
  /// types that overrides a ProgressReporterBase method. Example: for class R overriding
  /// progress_update(SimulationStage, int), the method is declared on R while its base definition
  /// is declared on ProgressReporterBase, so the result is true. On a plain ProgressReporterBase
  /// the declaring type is not a subclass of itself, so the result is false; a derived method
  /// marked new virtual is its own base definition, so it is rejected too.
  /// </summary>
  private bool SwigDerivedClassHasMethod(string methodName, Type[] methodTypes) {
    System.Reflection.MethodInfo[] methods = GetType().GetMethods(System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
    foreach (System.Reflection.MethodInfo methodInfo in methods) {
      if (methodInfo.DeclaringType == null || methodInfo.Name != methodName)
        continue;
      System.Reflection.ParameterInfo[] parameters = methodInfo.GetParameters();
      if (parameters.Length != methodTypes.Length)
        continue;
      bool parametersMatch = true;
      for (int i = 0; i < parameters.Length; i++) {
        if (parameters[i].ParameterType != methodTypes[i]) {
          parametersMatch = false;
          break;
        }
      }
      if (parametersMatch && methodInfo.IsVirtual && methodInfo.DeclaringType.IsSubclassOf(typeof(ProgressReporterBase)) && methodInfo.DeclaringType != methodInfo.GetBaseDefinition().DeclaringType)
        return true;
    }
    return false;
  }

  /// <summary>
  /// Called by native code: the stage arrives as an int and is cast back to the enum, and the
  /// virtual call then runs the subclass override.
  /// </summary>
  private bool SwigDirectorMethodprogress_update(int simulation_stage, int simulation_progress) {
    return progress_update((SimulationStage)simulation_stage, simulation_progress);
  }

  private bool SwigDirectorMethodprogress_update_2(int simulation_stage, int simulation_progress, uint simulation_id) {
    return progress_update_2((SimulationStage)simulation_stage, simulation_progress, simulation_id);
  }

  /// <summary>
  /// Must equal the overrides' declared parameter types exactly, because the comparison above tests
  /// type identity and not assignability.
  /// </summary>
  private static Type[] swigMethodTypes0 = new Type[]{ typeof(SimulationStage), typeof(int) };
  private static Type[] swigMethodTypes1 = new Type[]{ typeof(SimulationStage), typeof(int), typeof(uint) };
}

/// <summary>
/// Stores the major, minor and patch numbers as unsigned ints in a native object.
/// </summary>
public class SemanticVersion : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal SemanticVersion(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(SemanticVersion obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  internal static HandleRef swigRelease(SemanticVersion obj) {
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

  ~SemanticVersion() {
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
          mte_csharpPINVOKE.delete_mte_SemanticVersion(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public uint major {
    set {
      mte_csharpPINVOKE.mte_SemanticVersion_major_set(swigCPtr, value);
    } 
    get {
      uint ret = mte_csharpPINVOKE.mte_SemanticVersion_major_get(swigCPtr);
      return ret;
    } 
  }

  public uint minor {
    set {
      mte_csharpPINVOKE.mte_SemanticVersion_minor_set(swigCPtr, value);
    } 
    get {
      uint ret = mte_csharpPINVOKE.mte_SemanticVersion_minor_get(swigCPtr);
      return ret;
    } 
  }

  public uint patch {
    set {
      mte_csharpPINVOKE.mte_SemanticVersion_patch_set(swigCPtr, value);
    } 
    get {
      uint ret = mte_csharpPINVOKE.mte_SemanticVersion_patch_get(swigCPtr);
      return ret;
    } 
  }

  /// <summary>
  /// Allocates a fresh native object that this wrapper owns.
  /// </summary>
  public SemanticVersion() : this(mte_csharpPINVOKE.new_mte_SemanticVersion(), true) {
  }

}

/// <summary>
/// Keeps a flags word, an AABB and a volume in a native object.
/// </summary>
public class SolidInfo : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal SolidInfo(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(SolidInfo obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  internal static HandleRef swigRelease(SolidInfo obj) {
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

  ~SolidInfo() {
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
          mte_csharpPINVOKE.delete_mte_SolidInfo(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// Stored as a plain uint; the Flag values 1 and 2 are separate bits, so Bounds together with
  /// Volume gives 3.
  /// </summary>
  public uint flags {
    set {
      mte_csharpPINVOKE.mte_SolidInfo_flags_set(swigCPtr, value);
    } 
    get {
      uint ret = mte_csharpPINVOKE.mte_SolidInfo_flags_get(swigCPtr);
      return ret;
    } 
  }

  /// <summary>
  /// The setter passes a zero handle when value is null. The getter returns null for a zero pointer
  /// and otherwise a non-owning AABB, so disposing that AABB frees no native memory.
  /// </summary>
  public ixrarix.mte.math.AABB bounds {
    set {
      mte_csharpPINVOKE.mte_SolidInfo_bounds_set(swigCPtr, ixrarix.mte.math.AABB.getCPtr(value));
    } 
    get {
      IntPtr cPtr = mte_csharpPINVOKE.mte_SolidInfo_bounds_get(swigCPtr);
      ixrarix.mte.math.AABB ret = (cPtr == IntPtr.Zero) ? null : new ixrarix.mte.math.AABB(cPtr, false);
      return ret;
    } 
  }

  public double volume {
    set {
      mte_csharpPINVOKE.mte_SolidInfo_volume_set(swigCPtr, value);
    } 
    get {
      double ret = mte_csharpPINVOKE.mte_SolidInfo_volume_get(swigCPtr);
      return ret;
    } 
  }

  public SolidInfo() : this(mte_csharpPINVOKE.new_mte_SolidInfo(), true) {
  }

  /// <summary>
  /// Bit values for combining in flags.
  /// </summary>
  public enum Flag : uint {
    Bounds = 1,
    Volume = 2
  }

}

}
