/*
 * Wraps a native log appender so managed code can call its write and can also supply its own write
 * by subclassing. The public constructor creates a native object this wrapper owns, then passes a
 * delegate, or null, to the native connect call. The delegate is created only when a subclass
 * overrides write, and it forwards to the virtual write. An ownership flag decides whether Dispose
 * and the finalizer delete the native object, and swigRelease clears that flag when it hands the
 * object over.
 */
namespace ixrarix.mte.logging {
using System;
using System.Runtime.InteropServices;

public class ILogAppender : IDisposable {
  /// <summary>
  /// HandleRef pairs the native pointer with this wrapper, so the wrapper cannot be collected while
  /// a call that receives the handle is still running.
  /// </summary>
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;
  /// <summary>
  /// The delegate is kept in a field so that the one passed to the native side stays reachable for
  /// as long as this wrapper does; it stays null when no override exists.
  /// </summary>
  private ILogAppender.SwigDelegateILogAppender_0 swigDelegate0;

  internal ILogAppender(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(ILogAppender obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  internal static HandleRef swigRelease(ILogAppender obj) {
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

  ~ILogAppender() {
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
          mte_csharpPINVOKE.delete_mte_logging_ILogAppender(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public virtual void write(Severity severity, string message) {
    mte_csharpPINVOKE.mte_logging_ILogAppender_write(swigCPtr, (int)severity, message);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public ILogAppender() : this(mte_csharpPINVOKE.new_mte_logging_ILogAppender(), true) {
    SwigDirectorConnect();
  }

  private void SwigDirectorConnect() {
    // Only an override of write(Severity, string) declared in a subclass counts, so a plain
    // ILogAppender connects with a null delegate.
    if (SwigDerivedClassHasMethod("write", swigMethodTypes0))
      swigDelegate0 = new SwigDelegateILogAppender_0(SwigDirectorMethodwrite);
    mte_csharpPINVOKE.mte_logging_ILogAppender_director_connect(swigCPtr, swigDelegate0);
  }

  private bool SwigDerivedClassHasMethod(string methodName, Type[] methodTypes) {
    System.Reflection.MethodInfo[] methodInfos = this.GetType().GetMethods(System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
    foreach (System.Reflection.MethodInfo methodInfo in methodInfos) {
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
      // The base-definition check separates a real override from the base method itself, whose
      // declaring type equals that of its base definition.
      if (parametersMatch && methodInfo.IsVirtual && methodInfo.DeclaringType.IsSubclassOf(typeof(ILogAppender)) && methodInfo.DeclaringType != methodInfo.GetBaseDefinition().DeclaringType)
        return true;
    }
    return false;
  }

  private static Type[] swigMethodTypes0 = new Type[]{ typeof(Severity), typeof(string) };
  public delegate void SwigDelegateILogAppender_0(int severity, string message);

  private void SwigDirectorMethodwrite(int severity, string message) {
    // The native side passes severity as an int, and the cast back to Severity relies on both
    // sides keeping the same numbering.
    write((Severity)severity, message);
  }
}

}
