/*
 * Exposes a native two-component vector to C#. x and y read and write straight through to native
 * memory, and the arithmetic and equality operators call native functions. Each arithmetic result
 * is a new owning Vec2 wrapper that the caller must dispose like any other.
 */
namespace ixrarix.mte.math {
using System;
using System.Runtime.InteropServices;

public class Vec2 : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal Vec2(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(Vec2 obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Hands the native pointer to a new owner. The flag is cleared before Dispose, so Dispose zeroes
  /// the handle without deleting, and the captured handle is returned. Null gives a zero handle,
  /// and a non-owning wrapper throws.
  /// </summary>
  internal static HandleRef swigRelease(Vec2 obj) {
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

  ~Vec2() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  /// <summary>
  /// Later calls find a zero handle and do nothing, while a borrowed wrapper only drops its handle.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          mte_csharpPINVOKE.delete_mte_math_Vec2(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// Every get or set is a native call, and this side keeps no cached copy of the value.
  /// </summary>
  public double x {
    set {
      mte_csharpPINVOKE.mte_math_Vec2_x_set(swigCPtr, value);
    } 
    get {
      double ret = mte_csharpPINVOKE.mte_math_Vec2_x_get(swigCPtr);
      return ret;
    } 
  }

  public double y {
    set {
      mte_csharpPINVOKE.mte_math_Vec2_y_set(swigCPtr, value);
    } 
    get {
      double ret = mte_csharpPINVOKE.mte_math_Vec2_y_get(swigCPtr);
      return ret;
    } 
  }


  public Vec2() : this(mte_csharpPINVOKE.new_mte_math_Vec2__SWIG_0(), true) {
  }

  /// <summary>
  /// Passing null sends a zero pointer, and any error the native side records is rethrown once
  /// construction returns.
  /// </summary>
  public Vec2(Vec2 v) : this(mte_csharpPINVOKE.new_mte_math_Vec2__SWIG_1(Vec2.getCPtr(v)), true) {
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public Vec2(double s) : this(mte_csharpPINVOKE.new_mte_math_Vec2__SWIG_2(s), true) {
  }

  public Vec2(double x, double y) : this(mte_csharpPINVOKE.new_mte_math_Vec2__SWIG_3(x, y), true) {
  }

  /// <summary>
  /// Returns a new owning wrapper. The pending-exception check surfaces errors raised natively for
  /// the vector argument, and the scalar overloads have no such check.
  /// </summary>
  private Vec2 Add(Vec2 v) {
    Vec2 ret = new Vec2(mte_csharpPINVOKE.mte_math_Vec2_add__SWIG_0(swigCPtr, Vec2.getCPtr(v)), true);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  private Vec2 Add(double s) {
    Vec2 ret = new Vec2(mte_csharpPINVOKE.mte_math_Vec2_add__SWIG_1(swigCPtr, s), true);
    return ret;
  }

  private Vec2 Sub(Vec2 v) {
    Vec2 ret = new Vec2(mte_csharpPINVOKE.mte_math_Vec2_sub__SWIG_0(swigCPtr, Vec2.getCPtr(v)), true);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  private Vec2 Sub(double s) {
    Vec2 ret = new Vec2(mte_csharpPINVOKE.mte_math_Vec2_sub__SWIG_1(swigCPtr, s), true);
    return ret;
  }

  private Vec2 Mul(Vec2 v) {
    Vec2 ret = new Vec2(mte_csharpPINVOKE.mte_math_Vec2_mul__SWIG_0(swigCPtr, Vec2.getCPtr(v)), true);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  private Vec2 Mul(double s) {
    Vec2 ret = new Vec2(mte_csharpPINVOKE.mte_math_Vec2_mul__SWIG_1(swigCPtr, s), true);
    return ret;
  }

  private Vec2 Div(Vec2 v) {
    Vec2 ret = new Vec2(mte_csharpPINVOKE.mte_math_Vec2_div__SWIG_0(swigCPtr, Vec2.getCPtr(v)), true);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  private Vec2 Div(double s) {
    Vec2 ret = new Vec2(mte_csharpPINVOKE.mte_math_Vec2_div__SWIG_1(swigCPtr, s), true);
    return ret;
  }

  private bool Eq(Vec2 v) {
    bool ret = mte_csharpPINVOKE.mte_math_Vec2_eq(swigCPtr, Vec2.getCPtr(v));
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static Vec2 operator+ (Vec2 v, double s)
  {
  return v.Add(s);
  }

  /// <summary>
  /// Addition is commutative, so the scalar-first form reuses v.Add(s).
  /// </summary>
  public static Vec2 operator+ (double s, Vec2 v)
  {
  return v.Add(s);
  }

  public static Vec2 operator+ (Vec2 a, Vec2 b)
  {
  return a.Add(b);
  }

  public static Vec2 operator- (Vec2 v, double s)
  {
  return v.Sub(s);
  }

  /// <summary>
  /// Order matters, so s first becomes a temporary Vec2(s) and t.Sub(v) computes s - v; for
  /// example, 2 - v becomes Vec2(2).Sub(v). The using block frees the temporary, while the returned
  /// result stays owned by the caller.
  /// </summary>
  public static Vec2 operator- (double s, Vec2 v)
  {
  using (Vec2 t = new Vec2(s)) return t.Sub(v);
  }

  public static Vec2 operator- (Vec2 a, Vec2 b)
  {
  return a.Sub(b);
  }

  public static Vec2 operator* (Vec2 v, double s)
  {
  return v.Mul(s);
  }

  public static Vec2 operator* (double s, Vec2 v)
  {
  // Scalar multiplication is commutative, so this reuses v.Mul(s).
  return v.Mul(s);
  }

  public static Vec2 operator* (Vec2 a, Vec2 b)
  {
  return a.Mul(b);
  }

  public static Vec2 operator/ (Vec2 v, double s)
  {
  return v.Div(s);
  }

  public static Vec2 operator/ (double s, Vec2 v)
  {
  // Follows the scalar-first subtraction pattern: a temporary Vec2(s) is divided by v and then
  // freed.
  using (Vec2 t = new Vec2(s)) return t.Div(v);
  }

  public static Vec2 operator/ (Vec2 a, Vec2 b)
  {
  return a.Div(b);
  }

  /// <summary>
  /// ReferenceEquals covers two nulls and the same instance, and exactly one null gives false.
  /// Otherwise the native comparison decides.
  /// </summary>
  public static bool operator== (Vec2 a, Vec2 b)
  {
  if (Object.ReferenceEquals(a, b))
  return true;
  if (((object)a == null) || ((object)b == null))
  return false;
  return a.Eq(b);
  }

  public static bool operator!= (Vec2 a, Vec2 b)
  {
  return !(a == b);
  }

  /// <summary>
  /// Requires the exact Vec2 runtime type, so an instance of a subclass never compares equal here.
  /// Otherwise the native comparison decides.
  /// </summary>
  public override bool Equals(object o) {
    if (o == null || GetType() != o.GetType()) {
      return false;
    }
    return Eq((Vec2)o);
  }

  public override int GetHashCode() {
    return base.GetHashCode();
  }
}

}
