/*
 * Exposes vector math and geometry routines to C# as static overloads, each of which forwards its
 * arguments to a native function in mte_csharpPINVOKE and returns the result. Vector arguments
 * cross the boundary as native pointers taken with getCPtr. Vector results come back as pointers
 * wrapped in new Vec2, Vec3 or Vec4 proxies. After each call that passes vectors, the shared
 * SWIGPendingException state is checked, and any error the native side recorded is rethrown as a
 * C# exception. Methods that report several results allocate empty proxies, let the native code
 * write into them, and hand them back through out parameters.
 */
namespace ixrarix {
public partial class mte_csharp {
  /// <summary>
  /// Takes four Vec2 values and returns a new Vec2 built from the result of the native
  /// fmin__SWIG_3. This overload fixes which numbered native entry runs, so a signature change must
  /// keep the suffix paired with the matching native function.
  /// </summary>
  public static ixrarix.mte.math.Vec2 fmin(ixrarix.mte.math.Vec2 x, ixrarix.mte.math.Vec2 y, ixrarix.mte.math.Vec2 z, ixrarix.mte.math.Vec2 w) {
    // The second argument, true, marks the new proxy as the owner of the native vector the call
    // returned, following SWIG's proxy convention. That native memory is therefore tied to the
    // lifetime of this C# object.
    ixrarix.mte.math.Vec2 ret = new ixrarix.mte.math.Vec2(mte_csharpPINVOKE.fmin__SWIG_3(ixrarix.mte.math.Vec2.getCPtr(x), ixrarix.mte.math.Vec2.getCPtr(y), ixrarix.mte.math.Vec2.getCPtr(z), ixrarix.mte.math.Vec2.getCPtr(w)), true);
    // The pending check has to come right after the native call. Native errors are recorded in
    // SWIGPendingException rather than thrown, so this line raises them before ret reaches the
    // caller. Every vector-returning wrapper below ends with the same step.
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// This is the mixed vector-and-scalar overload, and C# picks it by static argument types. With a
  /// Vec3 v, fmin(v, 0.5) lands on fmin__SWIG_4, while fmin(v, w) with two Vec3 values lands on
  /// fmin__SWIG_5 below. An int argument, as in fmin(v, 1), converts implicitly to double and also
  /// reaches this overload.
  /// </summary>
  public static ixrarix.mte.math.Vec3 fmin(ixrarix.mte.math.Vec3 x, double y) {
    ixrarix.mte.math.Vec3 ret = new ixrarix.mte.math.Vec3(mte_csharpPINVOKE.fmin__SWIG_4(ixrarix.mte.math.Vec3.getCPtr(x), y), true);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// In this two-vector Vec3 form, both inputs cross only as pointers, and the result comes back in
  /// a freshly constructed proxy.
  /// </summary>
  public static ixrarix.mte.math.Vec3 fmin(ixrarix.mte.math.Vec3 x, ixrarix.mte.math.Vec3 y) {
    ixrarix.mte.math.Vec3 ret = new ixrarix.mte.math.Vec3(mte_csharpPINVOKE.fmin__SWIG_5(ixrarix.mte.math.Vec3.getCPtr(x), ixrarix.mte.math.Vec3.getCPtr(y)), true);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The three- and four-argument Vec3 forms map to fmin__SWIG_6 and fmin__SWIG_7. Overload
  /// resolution counts the arguments at compile time, so nothing is dispatched at run time.
  /// </summary>
  public static ixrarix.mte.math.Vec3 fmin(ixrarix.mte.math.Vec3 x, ixrarix.mte.math.Vec3 y, ixrarix.mte.math.Vec3 z) {
    ixrarix.mte.math.Vec3 ret = new ixrarix.mte.math.Vec3(mte_csharpPINVOKE.fmin__SWIG_6(ixrarix.mte.math.Vec3.getCPtr(x), ixrarix.mte.math.Vec3.getCPtr(y), ixrarix.mte.math.Vec3.getCPtr(z)), true);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static ixrarix.mte.math.Vec3 fmin(ixrarix.mte.math.Vec3 x, ixrarix.mte.math.Vec3 y, ixrarix.mte.math.Vec3 z, ixrarix.mte.math.Vec3 w) {
    ixrarix.mte.math.Vec3 ret = new ixrarix.mte.math.Vec3(mte_csharpPINVOKE.fmin__SWIG_7(ixrarix.mte.math.Vec3.getCPtr(x), ixrarix.mte.math.Vec3.getCPtr(y), ixrarix.mte.math.Vec3.getCPtr(z), ixrarix.mte.math.Vec3.getCPtr(w)), true);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The Vec4 set mirrors the Vec3 set. A vector with a double goes to fmin__SWIG_8, two vectors to
  /// __SWIG_9, three to __SWIG_10 and four to __SWIG_11.
  /// </summary>
  public static ixrarix.mte.math.Vec4 fmin(ixrarix.mte.math.Vec4 x, double y) {
    ixrarix.mte.math.Vec4 ret = new ixrarix.mte.math.Vec4(mte_csharpPINVOKE.fmin__SWIG_8(ixrarix.mte.math.Vec4.getCPtr(x), y), true);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static ixrarix.mte.math.Vec4 fmin(ixrarix.mte.math.Vec4 x, ixrarix.mte.math.Vec4 y) {
    ixrarix.mte.math.Vec4 ret = new ixrarix.mte.math.Vec4(mte_csharpPINVOKE.fmin__SWIG_9(ixrarix.mte.math.Vec4.getCPtr(x), ixrarix.mte.math.Vec4.getCPtr(y)), true);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static ixrarix.mte.math.Vec4 fmin(ixrarix.mte.math.Vec4 x, ixrarix.mte.math.Vec4 y, ixrarix.mte.math.Vec4 z) {
    ixrarix.mte.math.Vec4 ret = new ixrarix.mte.math.Vec4(mte_csharpPINVOKE.fmin__SWIG_10(ixrarix.mte.math.Vec4.getCPtr(x), ixrarix.mte.math.Vec4.getCPtr(y), ixrarix.mte.math.Vec4.getCPtr(z)), true);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static ixrarix.mte.math.Vec4 fmin(ixrarix.mte.math.Vec4 x, ixrarix.mte.math.Vec4 y, ixrarix.mte.math.Vec4 z, ixrarix.mte.math.Vec4 w) {
    ixrarix.mte.math.Vec4 ret = new ixrarix.mte.math.Vec4(mte_csharpPINVOKE.fmin__SWIG_11(ixrarix.mte.math.Vec4.getCPtr(x), ixrarix.mte.math.Vec4.getCPtr(y), ixrarix.mte.math.Vec4.getCPtr(z), ixrarix.mte.math.Vec4.getCPtr(w)), true);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The three- and four-argument max overloads for Vec2, Vec3 and Vec4 reach max__SWIG_7 through
  /// max__SWIG_12 in that order. Each argument list holds vectors of only one type, so a call
  /// mixing Vec2 and Vec3 does not compile.
  /// </summary>
  public static ixrarix.mte.math.Vec2 max(ixrarix.mte.math.Vec2 x, ixrarix.mte.math.Vec2 y, ixrarix.mte.math.Vec2 z) {
    ixrarix.mte.math.Vec2 ret = new ixrarix.mte.math.Vec2(mte_csharpPINVOKE.max__SWIG_7(ixrarix.mte.math.Vec2.getCPtr(x), ixrarix.mte.math.Vec2.getCPtr(y), ixrarix.mte.math.Vec2.getCPtr(z)), true);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static ixrarix.mte.math.Vec2 max(ixrarix.mte.math.Vec2 x, ixrarix.mte.math.Vec2 y, ixrarix.mte.math.Vec2 z, ixrarix.mte.math.Vec2 w) {
    ixrarix.mte.math.Vec2 ret = new ixrarix.mte.math.Vec2(mte_csharpPINVOKE.max__SWIG_8(ixrarix.mte.math.Vec2.getCPtr(x), ixrarix.mte.math.Vec2.getCPtr(y), ixrarix.mte.math.Vec2.getCPtr(z), ixrarix.mte.math.Vec2.getCPtr(w)), true);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static ixrarix.mte.math.Vec3 max(ixrarix.mte.math.Vec3 x, ixrarix.mte.math.Vec3 y, ixrarix.mte.math.Vec3 z) {
    ixrarix.mte.math.Vec3 ret = new ixrarix.mte.math.Vec3(mte_csharpPINVOKE.max__SWIG_9(ixrarix.mte.math.Vec3.getCPtr(x), ixrarix.mte.math.Vec3.getCPtr(y), ixrarix.mte.math.Vec3.getCPtr(z)), true);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static ixrarix.mte.math.Vec3 max(ixrarix.mte.math.Vec3 x, ixrarix.mte.math.Vec3 y, ixrarix.mte.math.Vec3 z, ixrarix.mte.math.Vec3 w) {
    ixrarix.mte.math.Vec3 ret = new ixrarix.mte.math.Vec3(mte_csharpPINVOKE.max__SWIG_10(ixrarix.mte.math.Vec3.getCPtr(x), ixrarix.mte.math.Vec3.getCPtr(y), ixrarix.mte.math.Vec3.getCPtr(z), ixrarix.mte.math.Vec3.getCPtr(w)), true);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static ixrarix.mte.math.Vec4 max(ixrarix.mte.math.Vec4 x, ixrarix.mte.math.Vec4 y, ixrarix.mte.math.Vec4 z) {
    ixrarix.mte.math.Vec4 ret = new ixrarix.mte.math.Vec4(mte_csharpPINVOKE.max__SWIG_11(ixrarix.mte.math.Vec4.getCPtr(x), ixrarix.mte.math.Vec4.getCPtr(y), ixrarix.mte.math.Vec4.getCPtr(z)), true);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static ixrarix.mte.math.Vec4 max(ixrarix.mte.math.Vec4 x, ixrarix.mte.math.Vec4 y, ixrarix.mte.math.Vec4 z, ixrarix.mte.math.Vec4 w) {
    ixrarix.mte.math.Vec4 ret = new ixrarix.mte.math.Vec4(mte_csharpPINVOKE.max__SWIG_12(ixrarix.mte.math.Vec4.getCPtr(x), ixrarix.mte.math.Vec4.getCPtr(y), ixrarix.mte.math.Vec4.getCPtr(z), ixrarix.mte.math.Vec4.getCPtr(w)), true);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// min follows the same layout as max. Its suffixes min__SWIG_7 through min__SWIG_12 are mapped
  /// the same way, by vector type and then by argument count.
  /// </summary>
  public static ixrarix.mte.math.Vec2 min(ixrarix.mte.math.Vec2 x, ixrarix.mte.math.Vec2 y, ixrarix.mte.math.Vec2 z) {
    ixrarix.mte.math.Vec2 ret = new ixrarix.mte.math.Vec2(mte_csharpPINVOKE.min__SWIG_7(ixrarix.mte.math.Vec2.getCPtr(x), ixrarix.mte.math.Vec2.getCPtr(y), ixrarix.mte.math.Vec2.getCPtr(z)), true);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static ixrarix.mte.math.Vec2 min(ixrarix.mte.math.Vec2 x, ixrarix.mte.math.Vec2 y, ixrarix.mte.math.Vec2 z, ixrarix.mte.math.Vec2 w) {
    ixrarix.mte.math.Vec2 ret = new ixrarix.mte.math.Vec2(mte_csharpPINVOKE.min__SWIG_8(ixrarix.mte.math.Vec2.getCPtr(x), ixrarix.mte.math.Vec2.getCPtr(y), ixrarix.mte.math.Vec2.getCPtr(z), ixrarix.mte.math.Vec2.getCPtr(w)), true);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static ixrarix.mte.math.Vec3 min(ixrarix.mte.math.Vec3 x, ixrarix.mte.math.Vec3 y, ixrarix.mte.math.Vec3 z) {
    ixrarix.mte.math.Vec3 ret = new ixrarix.mte.math.Vec3(mte_csharpPINVOKE.min__SWIG_9(ixrarix.mte.math.Vec3.getCPtr(x), ixrarix.mte.math.Vec3.getCPtr(y), ixrarix.mte.math.Vec3.getCPtr(z)), true);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static ixrarix.mte.math.Vec3 min(ixrarix.mte.math.Vec3 x, ixrarix.mte.math.Vec3 y, ixrarix.mte.math.Vec3 z, ixrarix.mte.math.Vec3 w) {
    ixrarix.mte.math.Vec3 ret = new ixrarix.mte.math.Vec3(mte_csharpPINVOKE.min__SWIG_10(ixrarix.mte.math.Vec3.getCPtr(x), ixrarix.mte.math.Vec3.getCPtr(y), ixrarix.mte.math.Vec3.getCPtr(z), ixrarix.mte.math.Vec3.getCPtr(w)), true);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static ixrarix.mte.math.Vec4 min(ixrarix.mte.math.Vec4 x, ixrarix.mte.math.Vec4 y, ixrarix.mte.math.Vec4 z) {
    ixrarix.mte.math.Vec4 ret = new ixrarix.mte.math.Vec4(mte_csharpPINVOKE.min__SWIG_11(ixrarix.mte.math.Vec4.getCPtr(x), ixrarix.mte.math.Vec4.getCPtr(y), ixrarix.mte.math.Vec4.getCPtr(z)), true);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static ixrarix.mte.math.Vec4 min(ixrarix.mte.math.Vec4 x, ixrarix.mte.math.Vec4 y, ixrarix.mte.math.Vec4 z, ixrarix.mte.math.Vec4 w) {
    ixrarix.mte.math.Vec4 ret = new ixrarix.mte.math.Vec4(mte_csharpPINVOKE.min__SWIG_12(ixrarix.mte.math.Vec4.getCPtr(x), ixrarix.mte.math.Vec4.getCPtr(y), ixrarix.mte.math.Vec4.getCPtr(z), ixrarix.mte.math.Vec4.getCPtr(w)), true);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// mirrorClamp, mirrorRepeat and repeat each take one vector tc and return a new proxy of the
  /// same dimension. Their Vec2, Vec3 and Vec4 forms use native suffixes 0, 1 and 2 in that order.
  /// </summary>
  public static ixrarix.mte.math.Vec2 mirrorClamp(ixrarix.mte.math.Vec2 tc) {
    ixrarix.mte.math.Vec2 ret = new ixrarix.mte.math.Vec2(mte_csharpPINVOKE.mirrorClamp__SWIG_0(ixrarix.mte.math.Vec2.getCPtr(tc)), true);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static ixrarix.mte.math.Vec3 mirrorClamp(ixrarix.mte.math.Vec3 tc) {
    ixrarix.mte.math.Vec3 ret = new ixrarix.mte.math.Vec3(mte_csharpPINVOKE.mirrorClamp__SWIG_1(ixrarix.mte.math.Vec3.getCPtr(tc)), true);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static ixrarix.mte.math.Vec4 mirrorClamp(ixrarix.mte.math.Vec4 tc) {
    ixrarix.mte.math.Vec4 ret = new ixrarix.mte.math.Vec4(mte_csharpPINVOKE.mirrorClamp__SWIG_2(ixrarix.mte.math.Vec4.getCPtr(tc)), true);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// This has the same single-input shape as mirrorClamp and reaches mirrorRepeat__SWIG_0 through
  /// __SWIG_2 by dimension.
  /// </summary>
  public static ixrarix.mte.math.Vec2 mirrorRepeat(ixrarix.mte.math.Vec2 tc) {
    ixrarix.mte.math.Vec2 ret = new ixrarix.mte.math.Vec2(mte_csharpPINVOKE.mirrorRepeat__SWIG_0(ixrarix.mte.math.Vec2.getCPtr(tc)), true);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static ixrarix.mte.math.Vec3 mirrorRepeat(ixrarix.mte.math.Vec3 tc) {
    ixrarix.mte.math.Vec3 ret = new ixrarix.mte.math.Vec3(mte_csharpPINVOKE.mirrorRepeat__SWIG_1(ixrarix.mte.math.Vec3.getCPtr(tc)), true);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static ixrarix.mte.math.Vec4 mirrorRepeat(ixrarix.mte.math.Vec4 tc) {
    ixrarix.mte.math.Vec4 ret = new ixrarix.mte.math.Vec4(mte_csharpPINVOKE.mirrorRepeat__SWIG_2(ixrarix.mte.math.Vec4.getCPtr(tc)), true);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// repeat completes the trio with repeat__SWIG_0 through __SWIG_2. None of the three checks or
  /// alters tc on this side before forwarding it.
  /// </summary>
  public static ixrarix.mte.math.Vec2 repeat(ixrarix.mte.math.Vec2 tc) {
    ixrarix.mte.math.Vec2 ret = new ixrarix.mte.math.Vec2(mte_csharpPINVOKE.repeat__SWIG_0(ixrarix.mte.math.Vec2.getCPtr(tc)), true);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static ixrarix.mte.math.Vec3 repeat(ixrarix.mte.math.Vec3 tc) {
    ixrarix.mte.math.Vec3 ret = new ixrarix.mte.math.Vec3(mte_csharpPINVOKE.repeat__SWIG_1(ixrarix.mte.math.Vec3.getCPtr(tc)), true);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static ixrarix.mte.math.Vec4 repeat(ixrarix.mte.math.Vec4 tc) {
    ixrarix.mte.math.Vec4 ret = new ixrarix.mte.math.Vec4(mte_csharpPINVOKE.repeat__SWIG_2(ixrarix.mte.math.Vec4.getCPtr(tc)), true);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Only doubles cross the boundary here, and the native bool is returned as is. Unlike the vector
  /// wrappers, no pending-exception check follows the call. The eps tolerance is forwarded
  /// unchanged.
  /// </summary>
  public static bool epsilonEqual(double x, double y, double eps) {
    bool ret = mte_csharpPINVOKE.epsilonEqual(x, y, eps);
    return ret;
  }

  /// <summary>
  /// This is the counterpart of epsilonEqual, with the same three doubles and the same direct
  /// return. Its result comes from its own native entry rather than from negating epsilonEqual on
  /// this side.
  /// </summary>
  public static bool epsilonNotEqual(double x, double y, double eps) {
    bool ret = mte_csharpPINVOKE.epsilonNotEqual(x, y, eps);
    return ret;
  }

  /// <summary>
  /// Returns a new Vec2 from three input pointers: the query point and the two points a and b. The
  /// Vec3 overload below takes the same three roles in 3D and calls closestPointOnLine__SWIG_1.
  /// </summary>
  public static ixrarix.mte.math.Vec2 closestPointOnLine(ixrarix.mte.math.Vec2 point, ixrarix.mte.math.Vec2 a, ixrarix.mte.math.Vec2 b) {
    ixrarix.mte.math.Vec2 ret = new ixrarix.mte.math.Vec2(mte_csharpPINVOKE.closestPointOnLine__SWIG_0(ixrarix.mte.math.Vec2.getCPtr(point), ixrarix.mte.math.Vec2.getCPtr(a), ixrarix.mte.math.Vec2.getCPtr(b)), true);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static ixrarix.mte.math.Vec3 closestPointOnLine(ixrarix.mte.math.Vec3 point, ixrarix.mte.math.Vec3 a, ixrarix.mte.math.Vec3 b) {
    ixrarix.mte.math.Vec3 ret = new ixrarix.mte.math.Vec3(mte_csharpPINVOKE.closestPointOnLine__SWIG_1(ixrarix.mte.math.Vec3.getCPtr(point), ixrarix.mte.math.Vec3.getCPtr(a), ixrarix.mte.math.Vec3.getCPtr(b)), true);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Reports a line-sphere intersection as a bool plus two position-and-normal pairs. The four
  /// result vectors are created here as empty proxies, their pointers are passed in, and the native
  /// side fills them in place. radiusSquared is forwarded unchanged; nothing on this side squares
  /// or checks it.
  /// </summary>
  public static bool intersectLineSphere(ixrarix.mte.math.Vec3 p1, ixrarix.mte.math.Vec3 p2, ixrarix.mte.math.Vec3 center, double radiusSquared, out ixrarix.mte.math.Vec3 position1, out ixrarix.mte.math.Vec3 normal1, out ixrarix.mte.math.Vec3 position2, out ixrarix.mte.math.Vec3 normal2) {
    // Each out vector is a fresh proxy on every call. Callers therefore never receive an alias of
    // p1, p2 or center, and a repeated call does not overwrite the vectors handed out by an
    // earlier one.
    ixrarix.mte.math.Vec3 position1Out = new ixrarix.mte.math.Vec3();
    ixrarix.mte.math.Vec3 normal1Out = new ixrarix.mte.math.Vec3();
    ixrarix.mte.math.Vec3 position2Out = new ixrarix.mte.math.Vec3();
    ixrarix.mte.math.Vec3 normal2Out = new ixrarix.mte.math.Vec3();
    
    // The try block makes the finally below run on both exits: the normal return of ret and the
    // exception rethrown from the pending check.
    try {
      bool ret = mte_csharpPINVOKE.intersectLineSphere(ixrarix.mte.math.Vec3.getCPtr(p1), ixrarix.mte.math.Vec3.getCPtr(p2), ixrarix.mte.math.Vec3.getCPtr(center), radiusSquared, ixrarix.mte.math.Vec3.getCPtr(position1Out), ixrarix.mte.math.Vec3.getCPtr(normal1Out), ixrarix.mte.math.Vec3.getCPtr(position2Out), ixrarix.mte.math.Vec3.getCPtr(normal2Out));
      if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } finally {
      // The out parameters are assigned in finally because C# requires them to be set before a
      // normal return. Doing it here hands over the proxies the native code wrote into on every
      // path.
      position1 = position1Out;
      normal1 = normal1Out;
      position2 = position2Out;
      normal2 = normal2Out;
    }
  }

  /// <summary>
  /// Tests the line from orig along dir against the triangle p1, p2, p3 and writes the hit point
  /// into a proxy created here. Only one result vector exists, so only one out proxy is allocated.
  /// </summary>
  public static bool intersectLineTriangle(ixrarix.mte.math.Vec3 orig, ixrarix.mte.math.Vec3 dir, ixrarix.mte.math.Vec3 p1, ixrarix.mte.math.Vec3 p2, ixrarix.mte.math.Vec3 p3, out ixrarix.mte.math.Vec3 position) {
    ixrarix.mte.math.Vec3 positionOut = new ixrarix.mte.math.Vec3();
    
    try {
      bool ret = mte_csharpPINVOKE.intersectLineTriangle(ixrarix.mte.math.Vec3.getCPtr(orig), ixrarix.mte.math.Vec3.getCPtr(dir), ixrarix.mte.math.Vec3.getCPtr(p1), ixrarix.mte.math.Vec3.getCPtr(p2), ixrarix.mte.math.Vec3.getCPtr(p3), ixrarix.mte.math.Vec3.getCPtr(positionOut));
      if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } finally {
      // This follows the same pattern as intersectLineSphere. Nothing on this side resets
      // positionOut when the call returns false, so it holds whatever the native routine wrote
      // there, or else the value from new Vec3().
      position = positionOut;
    }
  }

  /// <summary>
  /// The only result here is a double, so dist passes straight through as an out argument of the
  /// P/Invoke call and the runtime marshals it back. No proxy or finally block is needed.
  /// </summary>
  public static bool intersectRayPlane(ixrarix.mte.math.Vec3 rayOrig, ixrarix.mte.math.Vec3 rayNorm, ixrarix.mte.math.Vec3 planeOrig, ixrarix.mte.math.Vec3 planeNorm, out double dist) {
    bool ret = mte_csharpPINVOKE.intersectRayPlane(ixrarix.mte.math.Vec3.getCPtr(rayOrig), ixrarix.mte.math.Vec3.getCPtr(rayNorm), ixrarix.mte.math.Vec3.getCPtr(planeOrig), ixrarix.mte.math.Vec3.getCPtr(planeNorm), out dist);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Two intersectRaySphere overloads share the same inputs and differ in what they report. This
  /// one returns a distance through an out double via intersectRaySphere__SWIG_0; the next returns
  /// a position and normal through proxies via __SWIG_1. radiusSquared is forwarded unchanged in
  /// both.
  /// </summary>
  public static bool intersectRaySphere(ixrarix.mte.math.Vec3 rayOrig, ixrarix.mte.math.Vec3 rayNorm, ixrarix.mte.math.Vec3 center, double radiusSquared, out double dist) {
    bool ret = mte_csharpPINVOKE.intersectRaySphere__SWIG_0(ixrarix.mte.math.Vec3.getCPtr(rayOrig), ixrarix.mte.math.Vec3.getCPtr(rayNorm), ixrarix.mte.math.Vec3.getCPtr(center), radiusSquared, out dist);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Follows the intersectLineSphere pattern with one position-and-normal pair instead of two. Both
  /// proxies are allocated before the call and assigned in finally.
  /// </summary>
  public static bool intersectRaySphere(ixrarix.mte.math.Vec3 rayOrig, ixrarix.mte.math.Vec3 rayNorm, ixrarix.mte.math.Vec3 center, double radiusSquared, out ixrarix.mte.math.Vec3 position, out ixrarix.mte.math.Vec3 normal) {
    ixrarix.mte.math.Vec3 positionOut = new ixrarix.mte.math.Vec3();
    ixrarix.mte.math.Vec3 normalOut = new ixrarix.mte.math.Vec3();
    
    try {
      bool ret = mte_csharpPINVOKE.intersectRaySphere__SWIG_1(ixrarix.mte.math.Vec3.getCPtr(rayOrig), ixrarix.mte.math.Vec3.getCPtr(rayNorm), ixrarix.mte.math.Vec3.getCPtr(center), radiusSquared, ixrarix.mte.math.Vec3.getCPtr(positionOut), ixrarix.mte.math.Vec3.getCPtr(normalOut));
      if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } finally {
      position = positionOut;
      normal = normalOut;
    }
  }

  /// <summary>
  /// Combines both result styles. bary is a Vec2 proxy filled by the native code and assigned in
  /// finally, while dist is a plain out double the runtime marshals directly, so it needs no
  /// finally step.
  /// </summary>
  public static bool intersectRayTriangle(ixrarix.mte.math.Vec3 rayOrig, ixrarix.mte.math.Vec3 rayNorm, ixrarix.mte.math.Vec3 p1, ixrarix.mte.math.Vec3 p2, ixrarix.mte.math.Vec3 p3, out ixrarix.mte.math.Vec2 bary, out double dist) {
    ixrarix.mte.math.Vec2 baryOut = new ixrarix.mte.math.Vec2();
    
    try {
      bool ret = mte_csharpPINVOKE.intersectRayTriangle(ixrarix.mte.math.Vec3.getCPtr(rayOrig), ixrarix.mte.math.Vec3.getCPtr(rayNorm), ixrarix.mte.math.Vec3.getCPtr(p1), ixrarix.mte.math.Vec3.getCPtr(p2), ixrarix.mte.math.Vec3.getCPtr(p3), ixrarix.mte.math.Vec2.getCPtr(baryOut), out dist);
      if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } finally {
      bary = baryOut;
    }
  }

  /// <summary>
  /// The distance2 overloads take two points of one dimension and return a double straight from the
  /// native call, so no proxy is built. The pending check still runs before the value is returned.
  /// </summary>
  public static double distance2(ixrarix.mte.math.Vec2 p1, ixrarix.mte.math.Vec2 p2) {
    double ret = mte_csharpPINVOKE.distance2__SWIG_0(ixrarix.mte.math.Vec2.getCPtr(p1), ixrarix.mte.math.Vec2.getCPtr(p2));
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static double distance2(ixrarix.mte.math.Vec3 p1, ixrarix.mte.math.Vec3 p2) {
    double ret = mte_csharpPINVOKE.distance2__SWIG_1(ixrarix.mte.math.Vec3.getCPtr(p1), ixrarix.mte.math.Vec3.getCPtr(p2));
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static double distance2(ixrarix.mte.math.Vec4 p1, ixrarix.mte.math.Vec4 p2) {
    double ret = mte_csharpPINVOKE.distance2__SWIG_2(ixrarix.mte.math.Vec4.getCPtr(p1), ixrarix.mte.math.Vec4.getCPtr(p2));
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// length2 takes a single vector. Its Vec2, Vec3 and Vec4 forms map to suffixes 0, 1 and 2, as
  /// distance2 does.
  /// </summary>
  public static double length2(ixrarix.mte.math.Vec2 v) {
    double ret = mte_csharpPINVOKE.length2__SWIG_0(ixrarix.mte.math.Vec2.getCPtr(v));
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static double length2(ixrarix.mte.math.Vec3 v) {
    double ret = mte_csharpPINVOKE.length2__SWIG_1(ixrarix.mte.math.Vec3.getCPtr(v));
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static double length2(ixrarix.mte.math.Vec4 v) {
    double ret = mte_csharpPINVOKE.length2__SWIG_2(ixrarix.mte.math.Vec4.getCPtr(v));
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// This is a single Vec3 overload whose native name has no numeric suffix. p1, p2 and p3 are
  /// passed in the given order, so swapping two points reaches the native code as a different
  /// argument list.
  /// </summary>
  public static ixrarix.mte.math.Vec3 triangleNormal(ixrarix.mte.math.Vec3 p1, ixrarix.mte.math.Vec3 p2, ixrarix.mte.math.Vec3 p3) {
    ixrarix.mte.math.Vec3 ret = new ixrarix.mte.math.Vec3(mte_csharpPINVOKE.triangleNormal(ixrarix.mte.math.Vec3.getCPtr(p1), ixrarix.mte.math.Vec3.getCPtr(p2), ixrarix.mte.math.Vec3.getCPtr(p3)), true);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// angle exists for all three dimensions and returns a double. Both vectors cross only as
  /// pointers and are not changed on this side.
  /// </summary>
  public static double angle(ixrarix.mte.math.Vec2 v1, ixrarix.mte.math.Vec2 v2) {
    double ret = mte_csharpPINVOKE.angle__SWIG_0(ixrarix.mte.math.Vec2.getCPtr(v1), ixrarix.mte.math.Vec2.getCPtr(v2));
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static double angle(ixrarix.mte.math.Vec3 v1, ixrarix.mte.math.Vec3 v2) {
    double ret = mte_csharpPINVOKE.angle__SWIG_1(ixrarix.mte.math.Vec3.getCPtr(v1), ixrarix.mte.math.Vec3.getCPtr(v2));
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static double angle(ixrarix.mte.math.Vec4 v1, ixrarix.mte.math.Vec4 v2) {
    double ret = mte_csharpPINVOKE.angle__SWIG_2(ixrarix.mte.math.Vec4.getCPtr(v1), ixrarix.mte.math.Vec4.getCPtr(v2));
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// orientedAngle has a 2D form taking two vectors and a 3D form that also takes a third vector,
  /// ref_. The two overloads therefore differ in argument count as well as in type.
  /// </summary>
  public static double orientedAngle(ixrarix.mte.math.Vec2 v1, ixrarix.mte.math.Vec2 v2) {
    double ret = mte_csharpPINVOKE.orientedAngle__SWIG_0(ixrarix.mte.math.Vec2.getCPtr(v1), ixrarix.mte.math.Vec2.getCPtr(v2));
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The parameter is spelled ref_ because ref is a C# keyword, so a caller using named arguments
  /// must write ref_: to pass it.
  /// </summary>
  public static double orientedAngle(ixrarix.mte.math.Vec3 v1, ixrarix.mte.math.Vec3 v2, ixrarix.mte.math.Vec3 ref_) {
    double ret = mte_csharpPINVOKE.orientedAngle__SWIG_1(ixrarix.mte.math.Vec3.getCPtr(v1), ixrarix.mte.math.Vec3.getCPtr(v2), ixrarix.mte.math.Vec3.getCPtr(ref_));
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// areCollinear forwards eps unchanged together with two vectors of one dimension. The Vec2 and
  /// Vec3 forms use native suffixes 0 and 1, and each checks for a pending exception before
  /// returning its bool.
  /// </summary>
  public static bool areCollinear(ixrarix.mte.math.Vec2 v1, ixrarix.mte.math.Vec2 v2, double eps) {
    bool ret = mte_csharpPINVOKE.areCollinear__SWIG_0(ixrarix.mte.math.Vec2.getCPtr(v1), ixrarix.mte.math.Vec2.getCPtr(v2), eps);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static bool areCollinear(ixrarix.mte.math.Vec3 v1, ixrarix.mte.math.Vec3 v2, double eps) {
    bool ret = mte_csharpPINVOKE.areCollinear__SWIG_1(ixrarix.mte.math.Vec3.getCPtr(v1), ixrarix.mte.math.Vec3.getCPtr(v2), eps);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
