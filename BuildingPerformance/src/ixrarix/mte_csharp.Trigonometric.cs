/*
 * Provides scalar and 2-, 3- and 4-component vector overloads of trigonometric, hyperbolic,
 * angle-conversion, clamp, min and max functions as static members of mte_csharp, and each one
 * forwards to its own entry point on mte_csharpPINVOKE. Vector arguments cross to native code as
 * handles from getCPtr. The native result pointer is wrapped in a new Vec2, Vec3 or Vec4 built
 * with true, so that wrapper takes ownership of the native result. After every vector call the
 * SWIG pending-exception slot is checked and any stored exception is rethrown in managed code. The
 * double-only overloads skip that check and return the native value directly, and none of these
 * methods keeps state of its own.
 */
namespace ixrarix {
public partial class mte_csharp {
  /// <summary>
  /// Every vector overload below uses this shape. getCPtr turns x into a handle the native
  /// asinh__SWIG_1 can read, and the returned pointer becomes a Vec2 whose true flag makes it
  /// responsible for that native object. The pending check comes after the native call and before
  /// the return, so a native error is raised at this call and not at some later, unrelated one.
  /// </summary>
  public static ixrarix.mte.math.Vec2 asinh(ixrarix.mte.math.Vec2 x) {
    // ret is built before the exception check, so when a native error is pending, the wrapper
    // already exists but never reaches the caller.
    ixrarix.mte.math.Vec2 ret = new ixrarix.mte.math.Vec2(mte_csharpPINVOKE.asinh__SWIG_1(ixrarix.mte.math.Vec2.getCPtr(x)), true);
    // Retrieve hands back the stored exception and clears the pending flag, so the next wrapper
    // call starts with an empty slot.
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    // ret carries the ownership granted by true, and the caller now holds the only managed
    // reference to the native result.
    return ret;
  }

  /// <summary>
  /// Same ownership and error flow as the Vec2 form, routed to asinh__SWIG_2. Each suffix is a
  /// separate native function that expects a specific vector width, so the suffix must stay paired
  /// with the parameter type.
  /// </summary>
  public static ixrarix.mte.math.Vec3 asinh(ixrarix.mte.math.Vec3 x) {
    ixrarix.mte.math.Vec3 ret = new ixrarix.mte.math.Vec3(mte_csharpPINVOKE.asinh__SWIG_2(ixrarix.mte.math.Vec3.getCPtr(x)), true);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Vec4 variant, routed to asinh__SWIG_3. Pairing it with a Vec3 entry point would hand the
  /// native side a handle of the wrong width.
  /// </summary>
  public static ixrarix.mte.math.Vec4 asinh(ixrarix.mte.math.Vec4 x) {
    ixrarix.mte.math.Vec4 ret = new ixrarix.mte.math.Vec4(mte_csharpPINVOKE.asinh__SWIG_3(ixrarix.mte.math.Vec4.getCPtr(x)), true);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Two-argument scalar form with y passed first and x second. Swapping the arguments at a call
  /// site changes the result and does not fail. Scalars are passed by value and no
  /// pending-exception check follows, so a native error report for this call is not examined here.
  /// </summary>
  public static double atan(double y, double x) {
    return mte_csharpPINVOKE.atan__SWIG_0(y, x);
  }

  /// <summary>
  /// Overload resolution picks this one-argument form for atan(0.5) and the two-argument
  /// atan__SWIG_0 form for atan(1.0, 2.0). Both share the atan prefix but are distinct native entry
  /// points.
  /// </summary>
  public static double atan(double y_over_x) {
    return mte_csharpPINVOKE.atan__SWIG_1(y_over_x);
  }

  /// <summary>
  /// Pair form for vectors, with y and x both as Vec2 handles in that order. Mixing a Vec2 with a
  /// Vec3 has no matching overload and is rejected at compile time.
  /// </summary>
  public static ixrarix.mte.math.Vec2 atan(ixrarix.mte.math.Vec2 y, ixrarix.mte.math.Vec2 x) {
    ixrarix.mte.math.Vec2 ret = new ixrarix.mte.math.Vec2(mte_csharpPINVOKE.atan__SWIG_2(ixrarix.mte.math.Vec2.getCPtr(y), ixrarix.mte.math.Vec2.getCPtr(x)), true);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// One-argument Vec2 form. atan(v) and atan(v, w) differ only by arity, so dropping the second
  /// argument silently switches to atan__SWIG_3.
  /// </summary>
  public static ixrarix.mte.math.Vec2 atan(ixrarix.mte.math.Vec2 y_over_x) {
    ixrarix.mte.math.Vec2 ret = new ixrarix.mte.math.Vec2(mte_csharpPINVOKE.atan__SWIG_3(ixrarix.mte.math.Vec2.getCPtr(y_over_x)), true);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Vec3 pair form, with y first and x second, as in the scalar and Vec2 overloads.
  /// </summary>
  public static ixrarix.mte.math.Vec3 atan(ixrarix.mte.math.Vec3 y, ixrarix.mte.math.Vec3 x) {
    ixrarix.mte.math.Vec3 ret = new ixrarix.mte.math.Vec3(mte_csharpPINVOKE.atan__SWIG_4(ixrarix.mte.math.Vec3.getCPtr(y), ixrarix.mte.math.Vec3.getCPtr(x)), true);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// One-argument Vec3 form, routed to atan__SWIG_5, which sits between the Vec3 pair form (4) and
  /// the Vec4 pair form (6).
  /// </summary>
  public static ixrarix.mte.math.Vec3 atan(ixrarix.mte.math.Vec3 y_over_x) {
    ixrarix.mte.math.Vec3 ret = new ixrarix.mte.math.Vec3(mte_csharpPINVOKE.atan__SWIG_5(ixrarix.mte.math.Vec3.getCPtr(y_over_x)), true);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Vec4 pair form. Two handles go in, and one newly owned Vec4 comes back.
  /// </summary>
  public static ixrarix.mte.math.Vec4 atan(ixrarix.mte.math.Vec4 y, ixrarix.mte.math.Vec4 x) {
    ixrarix.mte.math.Vec4 ret = new ixrarix.mte.math.Vec4(mte_csharpPINVOKE.atan__SWIG_6(ixrarix.mte.math.Vec4.getCPtr(y), ixrarix.mte.math.Vec4.getCPtr(x)), true);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// One-argument Vec4 form and the last atan overload here. Numbering runs 0 to 7, alternating
  /// pair and single forms across double, Vec2, Vec3 and Vec4.
  /// </summary>
  public static ixrarix.mte.math.Vec4 atan(ixrarix.mte.math.Vec4 y_over_x) {
    ixrarix.mte.math.Vec4 ret = new ixrarix.mte.math.Vec4(mte_csharpPINVOKE.atan__SWIG_7(ixrarix.mte.math.Vec4.getCPtr(y_over_x)), true);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Scalar atanh with no pending-exception check. For out-of-domain input, whatever the native
  /// function returns comes straight back as a double.
  /// </summary>
  public static double atanh(double x) {
    return mte_csharpPINVOKE.atanh__SWIG_0(x);
  }

  /// <summary>
  /// Vec2 atanh, where a pending native error becomes a managed exception thrown before ret is
  /// returned.
  /// </summary>
  public static ixrarix.mte.math.Vec2 atanh(ixrarix.mte.math.Vec2 x) {
    ixrarix.mte.math.Vec2 ret = new ixrarix.mte.math.Vec2(mte_csharpPINVOKE.atanh__SWIG_1(ixrarix.mte.math.Vec2.getCPtr(x)), true);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static ixrarix.mte.math.Vec3 atanh(ixrarix.mte.math.Vec3 x) {
    ixrarix.mte.math.Vec3 ret = new ixrarix.mte.math.Vec3(mte_csharpPINVOKE.atanh__SWIG_2(ixrarix.mte.math.Vec3.getCPtr(x)), true);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Vec4 atanh, using the same handle-in, owned-wrapper-out flow as the other vector overloads.
  /// </summary>
  public static ixrarix.mte.math.Vec4 atanh(ixrarix.mte.math.Vec4 x) {
    ixrarix.mte.math.Vec4 ret = new ixrarix.mte.math.Vec4(mte_csharpPINVOKE.atanh__SWIG_3(ixrarix.mte.math.Vec4.getCPtr(x)), true);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Scalar cos, passed by value and returned unchanged from cos__SWIG_0, with no exception check.
  /// </summary>
  public static double cos(double angle) {
    return mte_csharpPINVOKE.cos__SWIG_0(angle);
  }

  /// <summary>
  /// The component vector is passed by handle, and a new Vec2 owning the native result is returned.
  /// </summary>
  public static ixrarix.mte.math.Vec2 cos(ixrarix.mte.math.Vec2 angle) {
    ixrarix.mte.math.Vec2 ret = new ixrarix.mte.math.Vec2(mte_csharpPINVOKE.cos__SWIG_1(ixrarix.mte.math.Vec2.getCPtr(angle)), true);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static ixrarix.mte.math.Vec3 cos(ixrarix.mte.math.Vec3 angle) {
    ixrarix.mte.math.Vec3 ret = new ixrarix.mte.math.Vec3(mte_csharpPINVOKE.cos__SWIG_2(ixrarix.mte.math.Vec3.getCPtr(angle)), true);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Vec4 cos, where each call produces a separately owned wrapper, so repeated calls in a loop
  /// create one native result per iteration.
  /// </summary>
  public static ixrarix.mte.math.Vec4 cos(ixrarix.mte.math.Vec4 angle) {
    ixrarix.mte.math.Vec4 ret = new ixrarix.mte.math.Vec4(mte_csharpPINVOKE.cos__SWIG_3(ixrarix.mte.math.Vec4.getCPtr(angle)), true);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Scalar cosh, a direct pass-through like the other double overloads.
  /// </summary>
  public static double cosh(double angle) {
    return mte_csharpPINVOKE.cosh__SWIG_0(angle);
  }

  public static ixrarix.mte.math.Vec2 cosh(ixrarix.mte.math.Vec2 angle) {
    ixrarix.mte.math.Vec2 ret = new ixrarix.mte.math.Vec2(mte_csharpPINVOKE.cosh__SWIG_1(ixrarix.mte.math.Vec2.getCPtr(angle)), true);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static ixrarix.mte.math.Vec3 cosh(ixrarix.mte.math.Vec3 angle) {
    ixrarix.mte.math.Vec3 ret = new ixrarix.mte.math.Vec3(mte_csharpPINVOKE.cosh__SWIG_2(ixrarix.mte.math.Vec3.getCPtr(angle)), true);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Vec4 cosh, routed to cosh__SWIG_3 with the usual pending-exception check before returning.
  /// </summary>
  public static ixrarix.mte.math.Vec4 cosh(ixrarix.mte.math.Vec4 angle) {
    ixrarix.mte.math.Vec4 ret = new ixrarix.mte.math.Vec4(mte_csharpPINVOKE.cosh__SWIG_3(ixrarix.mte.math.Vec4.getCPtr(angle)), true);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Scalar degrees. degrees and radians are separate native entry points, so only the native side
  /// decides the conversion factor.
  /// </summary>
  public static double degrees(double rad) {
    return mte_csharpPINVOKE.degrees__SWIG_0(rad);
  }

  /// <summary>
  /// Composing radians(degrees(v)) on a Vec2 makes two native calls and produces two owned
  /// wrappers, where the inner one is an intermediate the caller never sees.
  /// </summary>
  public static ixrarix.mte.math.Vec2 degrees(ixrarix.mte.math.Vec2 rad) {
    ixrarix.mte.math.Vec2 ret = new ixrarix.mte.math.Vec2(mte_csharpPINVOKE.degrees__SWIG_1(ixrarix.mte.math.Vec2.getCPtr(rad)), true);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static ixrarix.mte.math.Vec3 degrees(ixrarix.mte.math.Vec3 rad) {
    ixrarix.mte.math.Vec3 ret = new ixrarix.mte.math.Vec3(mte_csharpPINVOKE.degrees__SWIG_2(ixrarix.mte.math.Vec3.getCPtr(rad)), true);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Vec4 degrees, routed to degrees__SWIG_3.
  /// </summary>
  public static ixrarix.mte.math.Vec4 degrees(ixrarix.mte.math.Vec4 rad) {
    ixrarix.mte.math.Vec4 ret = new ixrarix.mte.math.Vec4(mte_csharpPINVOKE.degrees__SWIG_3(ixrarix.mte.math.Vec4.getCPtr(rad)), true);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Scalar radians, which returns the native double unchanged.
  /// </summary>
  public static double radians(double deg) {
    return mte_csharpPINVOKE.radians__SWIG_0(deg);
  }

  public static ixrarix.mte.math.Vec2 radians(ixrarix.mte.math.Vec2 deg) {
    ixrarix.mte.math.Vec2 ret = new ixrarix.mte.math.Vec2(mte_csharpPINVOKE.radians__SWIG_1(ixrarix.mte.math.Vec2.getCPtr(deg)), true);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static ixrarix.mte.math.Vec3 radians(ixrarix.mte.math.Vec3 deg) {
    ixrarix.mte.math.Vec3 ret = new ixrarix.mte.math.Vec3(mte_csharpPINVOKE.radians__SWIG_2(ixrarix.mte.math.Vec3.getCPtr(deg)), true);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Vec4 radians, following the same four-way double, Vec2, Vec3, Vec4 numbering as degrees.
  /// </summary>
  public static ixrarix.mte.math.Vec4 radians(ixrarix.mte.math.Vec4 deg) {
    ixrarix.mte.math.Vec4 ret = new ixrarix.mte.math.Vec4(mte_csharpPINVOKE.radians__SWIG_3(ixrarix.mte.math.Vec4.getCPtr(deg)), true);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Scalar sin with no pending check, like the other double-only wrappers.
  /// </summary>
  public static double sin(double angle) {
    return mte_csharpPINVOKE.sin__SWIG_0(angle);
  }

  /// <summary>
  /// Vec2 sin, where ownership of the native result moves to the returned wrapper through the true
  /// flag.
  /// </summary>
  public static ixrarix.mte.math.Vec2 sin(ixrarix.mte.math.Vec2 angle) {
    ixrarix.mte.math.Vec2 ret = new ixrarix.mte.math.Vec2(mte_csharpPINVOKE.sin__SWIG_1(ixrarix.mte.math.Vec2.getCPtr(angle)), true);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static ixrarix.mte.math.Vec3 sin(ixrarix.mte.math.Vec3 angle) {
    ixrarix.mte.math.Vec3 ret = new ixrarix.mte.math.Vec3(mte_csharpPINVOKE.sin__SWIG_2(ixrarix.mte.math.Vec3.getCPtr(angle)), true);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Vec4 sin, routed to sin__SWIG_3.
  /// </summary>
  public static ixrarix.mte.math.Vec4 sin(ixrarix.mte.math.Vec4 angle) {
    ixrarix.mte.math.Vec4 ret = new ixrarix.mte.math.Vec4(mte_csharpPINVOKE.sin__SWIG_3(ixrarix.mte.math.Vec4.getCPtr(angle)), true);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Scalar sinh, a direct pass-through to sinh__SWIG_0.
  /// </summary>
  public static double sinh(double angle) {
    return mte_csharpPINVOKE.sinh__SWIG_0(angle);
  }

  public static ixrarix.mte.math.Vec2 sinh(ixrarix.mte.math.Vec2 angle) {
    ixrarix.mte.math.Vec2 ret = new ixrarix.mte.math.Vec2(mte_csharpPINVOKE.sinh__SWIG_1(ixrarix.mte.math.Vec2.getCPtr(angle)), true);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static ixrarix.mte.math.Vec3 sinh(ixrarix.mte.math.Vec3 angle) {
    ixrarix.mte.math.Vec3 ret = new ixrarix.mte.math.Vec3(mte_csharpPINVOKE.sinh__SWIG_2(ixrarix.mte.math.Vec3.getCPtr(angle)), true);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Vec4 sinh. Errors set on the native side surface here as managed exceptions.
  /// </summary>
  public static ixrarix.mte.math.Vec4 sinh(ixrarix.mte.math.Vec4 angle) {
    ixrarix.mte.math.Vec4 ret = new ixrarix.mte.math.Vec4(mte_csharpPINVOKE.sinh__SWIG_3(ixrarix.mte.math.Vec4.getCPtr(angle)), true);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Scalar tan. Results near the native function's poles come back as raw doubles with no check
  /// here.
  /// </summary>
  public static double tan(double angle) {
    return mte_csharpPINVOKE.tan__SWIG_0(angle);
  }

  public static ixrarix.mte.math.Vec2 tan(ixrarix.mte.math.Vec2 angle) {
    ixrarix.mte.math.Vec2 ret = new ixrarix.mte.math.Vec2(mte_csharpPINVOKE.tan__SWIG_1(ixrarix.mte.math.Vec2.getCPtr(angle)), true);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static ixrarix.mte.math.Vec3 tan(ixrarix.mte.math.Vec3 angle) {
    ixrarix.mte.math.Vec3 ret = new ixrarix.mte.math.Vec3(mte_csharpPINVOKE.tan__SWIG_2(ixrarix.mte.math.Vec3.getCPtr(angle)), true);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Vec4 tan, routed to tan__SWIG_3.
  /// </summary>
  public static ixrarix.mte.math.Vec4 tan(ixrarix.mte.math.Vec4 angle) {
    ixrarix.mte.math.Vec4 ret = new ixrarix.mte.math.Vec4(mte_csharpPINVOKE.tan__SWIG_3(ixrarix.mte.math.Vec4.getCPtr(angle)), true);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Scalar tanh, the last of the double-only wrappers in this group.
  /// </summary>
  public static double tanh(double angle) {
    return mte_csharpPINVOKE.tanh__SWIG_0(angle);
  }

  public static ixrarix.mte.math.Vec2 tanh(ixrarix.mte.math.Vec2 angle) {
    ixrarix.mte.math.Vec2 ret = new ixrarix.mte.math.Vec2(mte_csharpPINVOKE.tanh__SWIG_1(ixrarix.mte.math.Vec2.getCPtr(angle)), true);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static ixrarix.mte.math.Vec3 tanh(ixrarix.mte.math.Vec3 angle) {
    ixrarix.mte.math.Vec3 ret = new ixrarix.mte.math.Vec3(mte_csharpPINVOKE.tanh__SWIG_2(ixrarix.mte.math.Vec3.getCPtr(angle)), true);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Vec4 tanh, which closes the trigonometric block with the same ownership and error flow.
  /// </summary>
  public static ixrarix.mte.math.Vec4 tanh(ixrarix.mte.math.Vec4 angle) {
    ixrarix.mte.math.Vec4 ret = new ixrarix.mte.math.Vec4(mte_csharpPINVOKE.tanh__SWIG_3(ixrarix.mte.math.Vec4.getCPtr(angle)), true);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Single-argument clamp that takes only tc and passes no bounds, so any range applied comes from
  /// the native clamp__SWIG_7. The Vec2, Vec3 and Vec4 forms use suffixes 7, 8 and 9.
  /// </summary>
  public static ixrarix.mte.math.Vec2 clamp(ixrarix.mte.math.Vec2 tc) {
    ixrarix.mte.math.Vec2 ret = new ixrarix.mte.math.Vec2(mte_csharpPINVOKE.clamp__SWIG_7(ixrarix.mte.math.Vec2.getCPtr(tc)), true);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static ixrarix.mte.math.Vec3 clamp(ixrarix.mte.math.Vec3 tc) {
    ixrarix.mte.math.Vec3 ret = new ixrarix.mte.math.Vec3(mte_csharpPINVOKE.clamp__SWIG_8(ixrarix.mte.math.Vec3.getCPtr(tc)), true);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Vec4 single-argument clamp, routed to clamp__SWIG_9.
  /// </summary>
  public static ixrarix.mte.math.Vec4 clamp(ixrarix.mte.math.Vec4 tc) {
    ixrarix.mte.math.Vec4 ret = new ixrarix.mte.math.Vec4(mte_csharpPINVOKE.clamp__SWIG_9(ixrarix.mte.math.Vec4.getCPtr(tc)), true);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// min and max are plain doubles applied to the whole Vec2. Nothing here checks that min is at
  /// most max, so an inverted range reaches the native code unchanged. fclamp(v, 0, 1) converts the
  /// int literals to double and selects this overload, not the Vec2-bounds form.
  /// </summary>
  public static ixrarix.mte.math.Vec2 fclamp(ixrarix.mte.math.Vec2 x, double min, double max) {
    ixrarix.mte.math.Vec2 ret = new ixrarix.mte.math.Vec2(mte_csharpPINVOKE.fclamp__SWIG_0(ixrarix.mte.math.Vec2.getCPtr(x), min, max), true);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Bounds given as vectors: three handles are passed in x, min, max order, and all must be Vec2.
  /// Swapping min and max at a call site compiles and is passed on as given.
  /// </summary>
  public static ixrarix.mte.math.Vec2 fclamp(ixrarix.mte.math.Vec2 x, ixrarix.mte.math.Vec2 min, ixrarix.mte.math.Vec2 max) {
    ixrarix.mte.math.Vec2 ret = new ixrarix.mte.math.Vec2(mte_csharpPINVOKE.fclamp__SWIG_1(ixrarix.mte.math.Vec2.getCPtr(x), ixrarix.mte.math.Vec2.getCPtr(min), ixrarix.mte.math.Vec2.getCPtr(max)), true);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Vec3 with scalar bounds, routed to fclamp__SWIG_2. The fclamp suffixes alternate scalar-bound
  /// and vector-bound forms per width.
  /// </summary>
  public static ixrarix.mte.math.Vec3 fclamp(ixrarix.mte.math.Vec3 x, double min, double max) {
    ixrarix.mte.math.Vec3 ret = new ixrarix.mte.math.Vec3(mte_csharpPINVOKE.fclamp__SWIG_2(ixrarix.mte.math.Vec3.getCPtr(x), min, max), true);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Vec3 with Vec3 bounds, where the three handles are passed in one native call.
  /// </summary>
  public static ixrarix.mte.math.Vec3 fclamp(ixrarix.mte.math.Vec3 x, ixrarix.mte.math.Vec3 min, ixrarix.mte.math.Vec3 max) {
    ixrarix.mte.math.Vec3 ret = new ixrarix.mte.math.Vec3(mte_csharpPINVOKE.fclamp__SWIG_3(ixrarix.mte.math.Vec3.getCPtr(x), ixrarix.mte.math.Vec3.getCPtr(min), ixrarix.mte.math.Vec3.getCPtr(max)), true);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Vec4 with scalar bounds, routed to fclamp__SWIG_4.
  /// </summary>
  public static ixrarix.mte.math.Vec4 fclamp(ixrarix.mte.math.Vec4 x, double min, double max) {
    ixrarix.mte.math.Vec4 ret = new ixrarix.mte.math.Vec4(mte_csharpPINVOKE.fclamp__SWIG_4(ixrarix.mte.math.Vec4.getCPtr(x), min, max), true);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Vec4 with Vec4 bounds, the last fclamp overload, on fclamp__SWIG_5.
  /// </summary>
  public static ixrarix.mte.math.Vec4 fclamp(ixrarix.mte.math.Vec4 x, ixrarix.mte.math.Vec4 min, ixrarix.mte.math.Vec4 max) {
    ixrarix.mte.math.Vec4 ret = new ixrarix.mte.math.Vec4(mte_csharpPINVOKE.fclamp__SWIG_5(ixrarix.mte.math.Vec4.getCPtr(x), ixrarix.mte.math.Vec4.getCPtr(min), ixrarix.mte.math.Vec4.getCPtr(max)), true);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// fmax with a scalar second argument. fmax(v, 2) converts the int literal to double and picks
  /// this overload over the Vec2 pair form.
  /// </summary>
  public static ixrarix.mte.math.Vec2 fmax(ixrarix.mte.math.Vec2 x, double y) {
    ixrarix.mte.math.Vec2 ret = new ixrarix.mte.math.Vec2(mte_csharpPINVOKE.fmax__SWIG_0(ixrarix.mte.math.Vec2.getCPtr(x), y), true);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Two-vector fmax where both handles must be Vec2, routed to fmax__SWIG_1.
  /// </summary>
  public static ixrarix.mte.math.Vec2 fmax(ixrarix.mte.math.Vec2 x, ixrarix.mte.math.Vec2 y) {
    ixrarix.mte.math.Vec2 ret = new ixrarix.mte.math.Vec2(mte_csharpPINVOKE.fmax__SWIG_1(ixrarix.mte.math.Vec2.getCPtr(x), ixrarix.mte.math.Vec2.getCPtr(y)), true);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Three vectors in one native call, routed to fmax__SWIG_2.
  /// </summary>
  public static ixrarix.mte.math.Vec2 fmax(ixrarix.mte.math.Vec2 x, ixrarix.mte.math.Vec2 y, ixrarix.mte.math.Vec2 z) {
    ixrarix.mte.math.Vec2 ret = new ixrarix.mte.math.Vec2(mte_csharpPINVOKE.fmax__SWIG_2(ixrarix.mte.math.Vec2.getCPtr(x), ixrarix.mte.math.Vec2.getCPtr(y), ixrarix.mte.math.Vec2.getCPtr(z)), true);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// All four handles go in a single native call. This avoids nesting two-argument calls, where
  /// each nested call would create its own owned intermediate wrapper.
  /// </summary>
  public static ixrarix.mte.math.Vec2 fmax(ixrarix.mte.math.Vec2 x, ixrarix.mte.math.Vec2 y, ixrarix.mte.math.Vec2 z, ixrarix.mte.math.Vec2 w) {
    ixrarix.mte.math.Vec2 ret = new ixrarix.mte.math.Vec2(mte_csharpPINVOKE.fmax__SWIG_3(ixrarix.mte.math.Vec2.getCPtr(x), ixrarix.mte.math.Vec2.getCPtr(y), ixrarix.mte.math.Vec2.getCPtr(z), ixrarix.mte.math.Vec2.getCPtr(w)), true);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Vec3 with a scalar, which starts the Vec3 block at fmax__SWIG_4. Each width uses four
  /// consecutive suffixes.
  /// </summary>
  public static ixrarix.mte.math.Vec3 fmax(ixrarix.mte.math.Vec3 x, double y) {
    ixrarix.mte.math.Vec3 ret = new ixrarix.mte.math.Vec3(mte_csharpPINVOKE.fmax__SWIG_4(ixrarix.mte.math.Vec3.getCPtr(x), y), true);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Vec3 pair form, routed to fmax__SWIG_5.
  /// </summary>
  public static ixrarix.mte.math.Vec3 fmax(ixrarix.mte.math.Vec3 x, ixrarix.mte.math.Vec3 y) {
    ixrarix.mte.math.Vec3 ret = new ixrarix.mte.math.Vec3(mte_csharpPINVOKE.fmax__SWIG_5(ixrarix.mte.math.Vec3.getCPtr(x), ixrarix.mte.math.Vec3.getCPtr(y)), true);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static ixrarix.mte.math.Vec3 fmax(ixrarix.mte.math.Vec3 x, ixrarix.mte.math.Vec3 y, ixrarix.mte.math.Vec3 z) {
    ixrarix.mte.math.Vec3 ret = new ixrarix.mte.math.Vec3(mte_csharpPINVOKE.fmax__SWIG_6(ixrarix.mte.math.Vec3.getCPtr(x), ixrarix.mte.math.Vec3.getCPtr(y), ixrarix.mte.math.Vec3.getCPtr(z)), true);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Four-way Vec3 fmax, routed to fmax__SWIG_7.
  /// </summary>
  public static ixrarix.mte.math.Vec3 fmax(ixrarix.mte.math.Vec3 x, ixrarix.mte.math.Vec3 y, ixrarix.mte.math.Vec3 z, ixrarix.mte.math.Vec3 w) {
    ixrarix.mte.math.Vec3 ret = new ixrarix.mte.math.Vec3(mte_csharpPINVOKE.fmax__SWIG_7(ixrarix.mte.math.Vec3.getCPtr(x), ixrarix.mte.math.Vec3.getCPtr(y), ixrarix.mte.math.Vec3.getCPtr(z), ixrarix.mte.math.Vec3.getCPtr(w)), true);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Vec4 with a scalar, which starts the Vec4 block at fmax__SWIG_8.
  /// </summary>
  public static ixrarix.mte.math.Vec4 fmax(ixrarix.mte.math.Vec4 x, double y) {
    ixrarix.mte.math.Vec4 ret = new ixrarix.mte.math.Vec4(mte_csharpPINVOKE.fmax__SWIG_8(ixrarix.mte.math.Vec4.getCPtr(x), y), true);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static ixrarix.mte.math.Vec4 fmax(ixrarix.mte.math.Vec4 x, ixrarix.mte.math.Vec4 y) {
    ixrarix.mte.math.Vec4 ret = new ixrarix.mte.math.Vec4(mte_csharpPINVOKE.fmax__SWIG_9(ixrarix.mte.math.Vec4.getCPtr(x), ixrarix.mte.math.Vec4.getCPtr(y)), true);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Suffix numbering goes past 9 into two digits here: the three-argument Vec4 form is
  /// fmax__SWIG_10 and the four-argument form is fmax__SWIG_11.
  /// </summary>
  public static ixrarix.mte.math.Vec4 fmax(ixrarix.mte.math.Vec4 x, ixrarix.mte.math.Vec4 y, ixrarix.mte.math.Vec4 z) {
    ixrarix.mte.math.Vec4 ret = new ixrarix.mte.math.Vec4(mte_csharpPINVOKE.fmax__SWIG_10(ixrarix.mte.math.Vec4.getCPtr(x), ixrarix.mte.math.Vec4.getCPtr(y), ixrarix.mte.math.Vec4.getCPtr(z)), true);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Four-way Vec4 fmax, the last fmax overload, on fmax__SWIG_11.
  /// </summary>
  public static ixrarix.mte.math.Vec4 fmax(ixrarix.mte.math.Vec4 x, ixrarix.mte.math.Vec4 y, ixrarix.mte.math.Vec4 z, ixrarix.mte.math.Vec4 w) {
    ixrarix.mte.math.Vec4 ret = new ixrarix.mte.math.Vec4(mte_csharpPINVOKE.fmax__SWIG_11(ixrarix.mte.math.Vec4.getCPtr(x), ixrarix.mte.math.Vec4.getCPtr(y), ixrarix.mte.math.Vec4.getCPtr(z), ixrarix.mte.math.Vec4.getCPtr(w)), true);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// fmin follows the fmax layout, with Vec2 forms numbered from fmin__SWIG_0 and the
  /// scalar-second-argument form first.
  /// </summary>
  public static ixrarix.mte.math.Vec2 fmin(ixrarix.mte.math.Vec2 x, double y) {
    ixrarix.mte.math.Vec2 ret = new ixrarix.mte.math.Vec2(mte_csharpPINVOKE.fmin__SWIG_0(ixrarix.mte.math.Vec2.getCPtr(x), y), true);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Two-vector Vec2 fmin, routed to fmin__SWIG_1.
  /// </summary>
  public static ixrarix.mte.math.Vec2 fmin(ixrarix.mte.math.Vec2 x, ixrarix.mte.math.Vec2 y) {
    ixrarix.mte.math.Vec2 ret = new ixrarix.mte.math.Vec2(mte_csharpPINVOKE.fmin__SWIG_1(ixrarix.mte.math.Vec2.getCPtr(x), ixrarix.mte.math.Vec2.getCPtr(y)), true);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Three-vector Vec2 fmin. Like every vector overload above, it returns a new owned wrapper only
  /// after the pending-exception check passes.
  /// </summary>
  public static ixrarix.mte.math.Vec2 fmin(ixrarix.mte.math.Vec2 x, ixrarix.mte.math.Vec2 y, ixrarix.mte.math.Vec2 z) {
    ixrarix.mte.math.Vec2 ret = new ixrarix.mte.math.Vec2(mte_csharpPINVOKE.fmin__SWIG_2(ixrarix.mte.math.Vec2.getCPtr(x), ixrarix.mte.math.Vec2.getCPtr(y), ixrarix.mte.math.Vec2.getCPtr(z)), true);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }
}

}
