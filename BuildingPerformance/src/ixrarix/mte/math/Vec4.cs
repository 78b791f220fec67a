/*
 * Wraps a native four-component vector with x, y, z and w, and maps C# arithmetic and equality
 * operators onto native operations. Every arithmetic operator returns a new Vec4 that owns the
 * native result, so each intermediate value holds native memory until it is disposed or finalized.
 * Scalar-first addition and multiplication reuse the vector-first helpers. Scalar-first
 * subtraction and division instead build a temporary vector from the scalar, which is disposed
 * once the result exists.
 */
namespace ixrarix.mte.math {
using System;
using System.Runtime.InteropServices;

public class Vec4 : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  /// <summary>
  /// With cMemoryOwn false, Dispose and the finalizer leave the native vector alone, so its pointer
  /// must stay valid while this wrapper is in use.
  /// </summary>
  internal Vec4(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null Vec4 maps to a zero handle.
  /// </summary>
  internal static HandleRef getCPtr(Vec4 obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Requires ownership, clears the flag before Dispose so the native vector is not deleted, and
  /// returns its original handle.
  /// </summary>
  internal static HandleRef swigRelease(Vec4 obj) {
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

  ~Vec4() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  /// <summary>
  /// The lock keeps an explicit Dispose and the finalizer from both deleting the vector; after the
  /// first pass the handle is zero and later calls do nothing.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          mte_csharpPINVOKE.delete_mte_math_Vec4(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public double x {
    set {
      mte_csharpPINVOKE.mte_math_Vec4_x_set(swigCPtr, value);
    } 
    get {
      double ret = mte_csharpPINVOKE.mte_math_Vec4_x_get(swigCPtr);
      return ret;
    } 
  }

  public double y {
    set {
      mte_csharpPINVOKE.mte_math_Vec4_y_set(swigCPtr, value);
    } 
    get {
      double ret = mte_csharpPINVOKE.mte_math_Vec4_y_get(swigCPtr);
      return ret;
    } 
  }

  public double z {
    set {
      mte_csharpPINVOKE.mte_math_Vec4_z_set(swigCPtr, value);
    } 
    get {
      double ret = mte_csharpPINVOKE.mte_math_Vec4_z_get(swigCPtr);
      return ret;
    } 
  }

  public double w {
    set {
      mte_csharpPINVOKE.mte_math_Vec4_w_set(swigCPtr, value);
    } 
    get {
      double ret = mte_csharpPINVOKE.mte_math_Vec4_w_get(swigCPtr);
      return ret;
    } 
  }

  public Vec4() : this(mte_csharpPINVOKE.new_mte_math_Vec4__SWIG_0(), true) {
  }

  /// <summary>
  /// Copies v into a new owned native vector, and a native exception raised by the copy is rethrown
  /// here.
  /// </summary>
  public Vec4(Vec4 v) : this(mte_csharpPINVOKE.new_mte_math_Vec4__SWIG_1(Vec4.getCPtr(v)), true) {
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public Vec4(double s) : this(mte_csharpPINVOKE.new_mte_math_Vec4__SWIG_2(s), true) {
  }

  public Vec4(double x, double y, double z, double w) : this(mte_csharpPINVOKE.new_mte_math_Vec4__SWIG_3(x, y, z, w), true) {
  }

  private Vec4 Add(Vec4 v) {
    // Pending-exception checks follow only the overloads that pass another vector's handle.
    Vec4 ret = new Vec4(mte_csharpPINVOKE.mte_math_Vec4_add__SWIG_0(swigCPtr, Vec4.getCPtr(v)), true);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  private Vec4 Add(double s) {
    Vec4 ret = new Vec4(mte_csharpPINVOKE.mte_math_Vec4_add__SWIG_1(swigCPtr, s), true);
    return ret;
  }

  private Vec4 Sub(Vec4 v) {
    Vec4 ret = new Vec4(mte_csharpPINVOKE.mte_math_Vec4_sub__SWIG_0(swigCPtr, Vec4.getCPtr(v)), true);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  private Vec4 Sub(double s) {
    Vec4 ret = new Vec4(mte_csharpPINVOKE.mte_math_Vec4_sub__SWIG_1(swigCPtr, s), true);
    return ret;
  }

  private Vec4 Mul(Vec4 v) {
    Vec4 ret = new Vec4(mte_csharpPINVOKE.mte_math_Vec4_mul__SWIG_0(swigCPtr, Vec4.getCPtr(v)), true);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  private Vec4 Mul(double s) {
    Vec4 ret = new Vec4(mte_csharpPINVOKE.mte_math_Vec4_mul__SWIG_1(swigCPtr, s), true);
    return ret;
  }

  private Vec4 Div(Vec4 v) {
    Vec4 ret = new Vec4(mte_csharpPINVOKE.mte_math_Vec4_div__SWIG_0(swigCPtr, Vec4.getCPtr(v)), true);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  private Vec4 Div(double s) {
    Vec4 ret = new Vec4(mte_csharpPINVOKE.mte_math_Vec4_div__SWIG_1(swigCPtr, s), true);
    return ret;
  }

  private bool Eq(Vec4 v) {
    bool ret = mte_csharpPINVOKE.mte_math_Vec4_eq(swigCPtr, Vec4.getCPtr(v));
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static Vec4 operator+ (Vec4 v, double s)
  {
  return v.Add(s);
  }

  public static Vec4 operator+ (double s, Vec4 v)
  {
  // s + v reuses v.Add(s), so it gives the same result as v + s.
  return v.Add(s);
  }

  public static Vec4 operator+ (Vec4 a, Vec4 b)
  {
  return a.Add(b);
  }

  public static Vec4 operator- (Vec4 v, double s)
  {
  return v.Sub(s);
  }

  /// <summary>
  /// The left-hand scalar is first widened to a vector, so 1 - v subtracts each component from 1.
  /// </summary>
  public static Vec4 operator- (double s, Vec4 v)
  {
  // The temporary t is disposed at the end of the using statement, while the Vec4 returned by Sub
  // owns its own native memory.
  using (Vec4 t = new Vec4(s)) return t.Sub(v);
  }

  public static Vec4 operator- (Vec4 a, Vec4 b)
  {
  return a.Sub(b);
  }

  public static Vec4 operator* (Vec4 v, double s)
  {
  return v.Mul(s);
  }

  public static Vec4 operator* (double s, Vec4 v)
  {
  // s * v reuses v.Mul(s), so it gives the same result as v * s.
  return v.Mul(s);
  }

  public static Vec4 operator* (Vec4 a, Vec4 b)
  {
  return a.Mul(b);
  }

  public static Vec4 operator/ (Vec4 v, double s)
  {
  return v.Div(s);
  }

  /// <summary>
  /// The scalar is first widened to a vector, so 1 / v with a component of 4 yields 0.25 for that
  /// component.
  /// </summary>
  public static Vec4 operator/ (double s, Vec4 v)
  {
  using (Vec4 t = new Vec4(s)) return t.Div(v);
  }

  public static Vec4 operator/ (Vec4 a, Vec4 b)
  {
  return a.Div(b);
  }

  public static bool operator== (Vec4 a, Vec4 b)
  {
  // Both operands null, or the same object, compare equal without a native call; if only one is
  // null the result is false and Eq is never reached.
  if (Object.ReferenceEquals(a, b))
  return true;
  if (((object)a == null) || ((object)b == null))
  return false;
  return a.Eq(b);
  }

  public static bool operator!= (Vec4 a, Vec4 b)
  {
  // Defined through == so that both operators handle null the same way.
  return !(a == b);
  }

  public override bool Equals(object o) {
    // Only an object of exactly the same runtime type can be equal, and anything else returns
    // false before Eq is called.
    if (o == null || GetType() != o.GetType()) {
      return false;
    }
    return Eq((Vec4)o);
  }

  public override int GetHashCode() {
    return base.GetHashCode();
  }
}

}
