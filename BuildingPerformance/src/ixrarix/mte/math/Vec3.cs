/*
 * Wraps a native three-component vector and gives it C# arithmetic and equality operators. Each
 * operator forwards to a private helper that runs the native operation and wraps the result in a
 * new Vec3 that owns its native memory. Every arithmetic result is therefore a fresh object that
 * holds native memory until it is disposed or finalized. Operators with the scalar on the left
 * reuse the vector-first helper when order does not matter, and they build a temporary vector from
 * the scalar when it does. Equality goes through the native eq call after reference and null
 * checks.
 */
namespace ixrarix.mte.math {
using System;
using System.Runtime.InteropServices;

public class Vec3 : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal Vec3(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(Vec3 obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Ownership must be held; the flag is cleared before Dispose so the native vector survives, and
  /// its handle is returned to the caller.
  /// </summary>
  internal static HandleRef swigRelease(Vec3 obj) {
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

  ~Vec3() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  /// <summary>
  /// Deletes only when owned, then zeroes the handle so that repeat calls and the finalizer do
  /// nothing.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          mte_csharpPINVOKE.delete_mte_math_Vec3(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public double x {
    set {
      mte_csharpPINVOKE.mte_math_Vec3_x_set(swigCPtr, value);
    } 
    get {
      double ret = mte_csharpPINVOKE.mte_math_Vec3_x_get(swigCPtr);
      return ret;
    } 
  }

  public double y {
    set {
      mte_csharpPINVOKE.mte_math_Vec3_y_set(swigCPtr, value);
    } 
    get {
      double ret = mte_csharpPINVOKE.mte_math_Vec3_y_get(swigCPtr);
      return ret;
    } 
  }

  public double z {
    set {
      mte_csharpPINVOKE.mte_math_Vec3_z_set(swigCPtr, value);
    } 
    get {
      double ret = mte_csharpPINVOKE.mte_math_Vec3_z_get(swigCPtr);
      return ret;
    } 
  }

  public Vec3() : this(mte_csharpPINVOKE.new_mte_math_Vec3__SWIG_0(), true) {
  }

  /// <summary>
  /// Copies v into a new owned native vector, and any exception raised by the native copy is
  /// rethrown here.
  /// </summary>
  public Vec3(Vec3 v) : this(mte_csharpPINVOKE.new_mte_math_Vec3__SWIG_1(Vec3.getCPtr(v)), true) {
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public Vec3(double s) : this(mte_csharpPINVOKE.new_mte_math_Vec3__SWIG_2(s), true) {
  }

  public Vec3(double x, double y, double z) : this(mte_csharpPINVOKE.new_mte_math_Vec3__SWIG_3(x, y, z), true) {
  }

  private Vec3 Add(Vec3 v) {
    // The vector overloads check for a pending native exception, while the scalar overloads take
    // only a double and skip that check.
    Vec3 ret = new Vec3(mte_csharpPINVOKE.mte_math_Vec3_add__SWIG_0(swigCPtr, Vec3.getCPtr(v)), true);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  private Vec3 Add(double s) {
    Vec3 ret = new Vec3(mte_csharpPINVOKE.mte_math_Vec3_add__SWIG_1(swigCPtr, s), true);
    return ret;
  }

  private Vec3 Sub(Vec3 v) {
    Vec3 ret = new Vec3(mte_csharpPINVOKE.mte_math_Vec3_sub__SWIG_0(swigCPtr, Vec3.getCPtr(v)), true);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  private Vec3 Sub(double s) {
    Vec3 ret = new Vec3(mte_csharpPINVOKE.mte_math_Vec3_sub__SWIG_1(swigCPtr, s), true);
    return ret;
  }

  private Vec3 Mul(Vec3 v) {
    Vec3 ret = new Vec3(mte_csharpPINVOKE.mte_math_Vec3_mul__SWIG_0(swigCPtr, Vec3.getCPtr(v)), true);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  private Vec3 Mul(double s) {
    Vec3 ret = new Vec3(mte_csharpPINVOKE.mte_math_Vec3_mul__SWIG_1(swigCPtr, s), true);
    return ret;
  }

  private Vec3 Div(Vec3 v) {
    Vec3 ret = new Vec3(mte_csharpPINVOKE.mte_math_Vec3_div__SWIG_0(swigCPtr, Vec3.getCPtr(v)), true);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  private Vec3 Div(double s) {
    Vec3 ret = new Vec3(mte_csharpPINVOKE.mte_math_Vec3_div__SWIG_1(swigCPtr, s), true);
    return ret;
  }

  private bool Eq(Vec3 v) {
    bool ret = mte_csharpPINVOKE.mte_math_Vec3_eq(swigCPtr, Vec3.getCPtr(v));
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static Vec3 operator+ (Vec3 v, double s)
  {
  return v.Add(s);
  }

  /// <summary>
  /// Addition commutes, so s + v reuses v.Add(s) and gives the same result as v + s.
  /// </summary>
  public static Vec3 operator+ (double s, Vec3 v)
  {
  return v.Add(s);
  }

  public static Vec3 operator+ (Vec3 a, Vec3 b)
  {
  return a.Add(b);
  }

  public static Vec3 operator- (Vec3 v, double s)
  {
  return v.Sub(s);
  }

  /// <summary>
  /// Scalar on the left is spread over all three components first, so 10 - v gives 10 minus each
  /// component.
  /// </summary>
  public static Vec3 operator- (double s, Vec3 v)
  {
  // The temporary vector is disposed when the using block ends, but the Vec3 returned by Sub is a
  // separate owned object and is not affected.
  using (Vec3 t = new Vec3(s, s, s))
  return t.Sub(v);
  }

  public static Vec3 operator- (Vec3 a, Vec3 b)
  {
  return a.Sub(b);
  }

  public static Vec3 operator* (Vec3 v, double s)
  {
  return v.Mul(s);
  }

  public static Vec3 operator* (double s, Vec3 v)
  {
  // Multiplication commutes, so s * v reuses v.Mul(s).
  return v.Mul(s);
  }

  public static Vec3 operator* (Vec3 a, Vec3 b)
  {
  return a.Mul(b);
  }

  public static Vec3 operator/ (Vec3 v, double s)
  {
  return v.Div(s);
  }

  /// <summary>
  /// Scalar divided by each component: with s = 2 and a component of 8, the result is 2 / 8.
  /// </summary>
  public static Vec3 operator/ (double s, Vec3 v)
  {
  using (Vec3 t = new Vec3(s, s, s))
  return t.Div(v);
  }

  public static Vec3 operator/ (Vec3 a, Vec3 b)
  {
  return a.Div(b);
  }

  public static bool operator== (Vec3 a, Vec3 b)
  {
  // The same reference, including both operands being null, counts as equal without a native call;
  // if exactly one is null the result is unequal, which also keeps Eq from receiving a null.
  if (Object.ReferenceEquals(a, b))
  return true;
  if (((object)a == null) || ((object)b == null))
  return false;
  return a.Eq(b);
  }

  public static bool operator!= (Vec3 a, Vec3 b)
  {
  return !(a == b);
  }

  public override bool Equals(object o) {
    // Requires exactly the same runtime type, so a Vec3 is not equal to an instance of a type
    // derived from Vec3.
    if (o == null || GetType() != o.GetType()) {
      return false;
    }
    return Eq((Vec3)o);
  }

  public override int GetHashCode() {
    return base.GetHashCode();
  }
}

}
