/*
 * Shader-style math for plain doubles and for Vec2, Vec3 and Vec4: step, truncation, exponentials,
 * logarithms, roots and powers, the geometric products and reflections, and the inverse
 * trigonometric and hyperbolic functions. Each method makes exactly one call into
 * mte_csharpPINVOKE, passing doubles by value and vectors as the native pointers returned by
 * getCPtr. A vector result comes back as a native pointer, and a new Vec object takes ownership of
 * it. In the overloads with vector arguments, SWIGPendingException.Pending is tested directly
 * after that call, and any exception it holds is retrieved and thrown before the result is
 * returned.
 */
namespace ixrarix {
public partial class mte_csharp {
  /// <summary>
  /// Shader-style step with one scalar edge applied to every component of x, e.g. e = 0.5, x =
  /// (0.2, 0.7) gives (0, 1). The true flag makes the new wrapper own the native result, so
  /// disposing or finalizing it releases that memory.
  /// </summary>
  public static ixrarix.mte.math.Vec2 step(double e, ixrarix.mte.math.Vec2 x) {
    // getCPtr hands over only the native pointer of x, and this method never disposes x or takes
    // ownership of it, so the caller still owns x. The edge e crosses as a plain double.
    ixrarix.mte.math.Vec2 ret = new ixrarix.mte.math.Vec2(mte_csharpPINVOKE.step__SWIG_1(e, ixrarix.mte.math.Vec2.getCPtr(x)), true);
    // The native call cannot throw across the boundary, so it records any error and it is rethrown
    // here. ret is built before this check, so a result that is abandoned on throw is still owned
    // and released by its wrapper.
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Same rule as the Vec2 overload: one scalar edge compared against each of the three components.
  /// </summary>
  public static ixrarix.mte.math.Vec3 step(double e, ixrarix.mte.math.Vec3 x) {
    // Example: e = 0.5 and x = (0.2, 0.7, 0.9) give (0, 1, 1), because each of the three
    // components is measured against the same edge.
    ixrarix.mte.math.Vec3 ret = new ixrarix.mte.math.Vec3(mte_csharpPINVOKE.step__SWIG_2(e, ixrarix.mte.math.Vec3.getCPtr(x)), true);
    // The test follows the call at once, before ret is returned. Without it, a native error
    // recorded by this call would go unreported here, and ret would be returned as though it were
    // valid.
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Same rule as the Vec2 overload: one scalar edge compared against each of the four components.
  /// </summary>
  public static ixrarix.mte.math.Vec4 step(double e, ixrarix.mte.math.Vec4 x) {
    // Example: e = 0.5 and x = (0, 1, 0.3, 0.6) give (0, 1, 0, 1). The whole vector goes through
    // one native call, not four scalar calls.
    ixrarix.mte.math.Vec4 ret = new ixrarix.mte.math.Vec4(mte_csharpPINVOKE.step__SWIG_3(e, ixrarix.mte.math.Vec4.getCPtr(x)), true);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The edge is given per component, so e = (1, 0), x = (0.5, 0.5) gives (0, 1). Both vectors must
  /// be the same width; the overloads only pair equal sizes.
  /// </summary>
  public static ixrarix.mte.math.Vec2 step(ixrarix.mte.math.Vec2 e, ixrarix.mte.math.Vec2 x) {
    // The pointers go in as edge first and value second, and the order matters. With e = (0.5,
    // 0.5) and x = (1, 0) the result is (1, 0), while swapping the arguments gives (0, 1).
    ixrarix.mte.math.Vec2 ret = new ixrarix.mte.math.Vec2(mte_csharpPINVOKE.step__SWIG_4(ixrarix.mte.math.Vec2.getCPtr(e), ixrarix.mte.math.Vec2.getCPtr(x)), true);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Per-component edge with three components. For example, e = (1, 0, 2) and x = (0.5, 0.5, 3)
  /// give (0, 1, 1): the first value is below its edge and the other two are not.
  /// </summary>
  public static ixrarix.mte.math.Vec3 step(ixrarix.mte.math.Vec3 e, ixrarix.mte.math.Vec3 x) {
    ixrarix.mte.math.Vec3 ret = new ixrarix.mte.math.Vec3(mte_csharpPINVOKE.step__SWIG_5(ixrarix.mte.math.Vec3.getCPtr(e), ixrarix.mte.math.Vec3.getCPtr(x)), true);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Per-component edge with four components. For example, e = (1, 1, 0, 0) and x = (0, 2, -1, 1)
  /// give (0, 1, 0, 1).
  /// </summary>
  public static ixrarix.mte.math.Vec4 step(ixrarix.mte.math.Vec4 e, ixrarix.mte.math.Vec4 x) {
    ixrarix.mte.math.Vec4 ret = new ixrarix.mte.math.Vec4(mte_csharpPINVOKE.step__SWIG_6(ixrarix.mte.math.Vec4.getCPtr(e), ixrarix.mte.math.Vec4.getCPtr(x)), true);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Scalar overloads pass plain doubles with no wrapper pointer, so unlike the vector forms they
  /// never check for a pending native error. trunc(-1.7) is -1 and trunc(1.7) is 1, rounding toward
  /// zero rather than down.
  /// </summary>
  public static double trunc(double x) {
    // Truncation discards the fractional part. trunc(2.5) is 2 and trunc(-2.5) is -2, whereas
    // rounding down would give -3 for the negative input.
    double ret = mte_csharpPINVOKE.trunc__SWIG_0(x);
    return ret;
  }

  /// <summary>
  /// Truncates each component toward zero, e.g. (-1.7, 2.9) gives (-1, 2).
  /// </summary>
  public static ixrarix.mte.math.Vec2 trunc(ixrarix.mte.math.Vec2 x) {
    // Every call builds a new Vec2 wrapper object with the owning flag set, and never returns the
    // input object x itself.
    ixrarix.mte.math.Vec2 ret = new ixrarix.mte.math.Vec2(mte_csharpPINVOKE.trunc__SWIG_1(ixrarix.mte.math.Vec2.getCPtr(x)), true);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Each of the three components is truncated separately. For example, (1.5, -2.5, 3) gives (1,
  /// -2, 3).
  /// </summary>
  public static ixrarix.mte.math.Vec3 trunc(ixrarix.mte.math.Vec3 x) {
    ixrarix.mte.math.Vec3 ret = new ixrarix.mte.math.Vec3(mte_csharpPINVOKE.trunc__SWIG_2(ixrarix.mte.math.Vec3.getCPtr(x)), true);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Each of the four components is truncated separately. For example, (0.9, -1.9, 4.2, -4.2) gives
  /// (0, -1, 4, -4).
  /// </summary>
  public static ixrarix.mte.math.Vec4 trunc(ixrarix.mte.math.Vec4 x) {
    ixrarix.mte.math.Vec4 ret = new ixrarix.mte.math.Vec4(mte_csharpPINVOKE.trunc__SWIG_3(ixrarix.mte.math.Vec4.getCPtr(x)), true);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// e raised to v; exp(0) is 1.
  /// </summary>
  public static double exp(double v) {
    // exp(1) is about 2.718 and exp(-1) is about 0.368. The result grows quickly: exp(10) is about
    // 22026.
    double ret = mte_csharpPINVOKE.exp__SWIG_0(v);
    return ret;
  }

  /// <summary>
  /// Applied to each component. For example, (0, 1) gives (1, about 2.718).
  /// </summary>
  public static ixrarix.mte.math.Vec2 exp(ixrarix.mte.math.Vec2 v) {
    ixrarix.mte.math.Vec2 ret = new ixrarix.mte.math.Vec2(mte_csharpPINVOKE.exp__SWIG_1(ixrarix.mte.math.Vec2.getCPtr(v)), true);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Applied to each component. For example, (0, 0, 0) gives (1, 1, 1), because e raised to 0 is 1.
  /// </summary>
  public static ixrarix.mte.math.Vec3 exp(ixrarix.mte.math.Vec3 v) {
    ixrarix.mte.math.Vec3 ret = new ixrarix.mte.math.Vec3(mte_csharpPINVOKE.exp__SWIG_2(ixrarix.mte.math.Vec3.getCPtr(v)), true);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Applied to each of the four components in a single native call. For example, (0, 1, 0, -1)
  /// gives (1, about 2.718, 1, about 0.368).
  /// </summary>
  public static ixrarix.mte.math.Vec4 exp(ixrarix.mte.math.Vec4 v) {
    ixrarix.mte.math.Vec4 ret = new ixrarix.mte.math.Vec4(mte_csharpPINVOKE.exp__SWIG_3(ixrarix.mte.math.Vec4.getCPtr(v)), true);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// 2 raised to v; exp2(3) is 8.
  /// </summary>
  public static double exp2(double v) {
    // Negative and fractional exponents are allowed. exp2(-1) is 0.5 and exp2(0.5) is about 1.414.
    double ret = mte_csharpPINVOKE.exp2__SWIG_0(v);
    return ret;
  }

  /// <summary>
  /// Applied to each component. For example, (1, 2) gives (2, 4).
  /// </summary>
  public static ixrarix.mte.math.Vec2 exp2(ixrarix.mte.math.Vec2 v) {
    ixrarix.mte.math.Vec2 ret = new ixrarix.mte.math.Vec2(mte_csharpPINVOKE.exp2__SWIG_1(ixrarix.mte.math.Vec2.getCPtr(v)), true);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Applied to each component. For example, (0, 1, 2) gives (1, 2, 4).
  /// </summary>
  public static ixrarix.mte.math.Vec3 exp2(ixrarix.mte.math.Vec3 v) {
    ixrarix.mte.math.Vec3 ret = new ixrarix.mte.math.Vec3(mte_csharpPINVOKE.exp2__SWIG_2(ixrarix.mte.math.Vec3.getCPtr(v)), true);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Applied to each component. For example, (-1, 0, 1, 3) gives (0.5, 1, 2, 8).
  /// </summary>
  public static ixrarix.mte.math.Vec4 exp2(ixrarix.mte.math.Vec4 v) {
    ixrarix.mte.math.Vec4 ret = new ixrarix.mte.math.Vec4(mte_csharpPINVOKE.exp2__SWIG_3(ixrarix.mte.math.Vec4.getCPtr(v)), true);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// 1 / sqrt(v); inversesqrt(4) is 0.5. Zero and negative inputs have no finite real result.
  /// </summary>
  public static double inversesqrt(double v) {
    // Inputs below 1 give results above 1. For example, inversesqrt(0.25) is 2 and inversesqrt(1)
    // is 1.
    double ret = mte_csharpPINVOKE.inversesqrt__SWIG_0(v);
    return ret;
  }

  /// <summary>
  /// Applied to each component. For example, (4, 16) gives (0.5, 0.25). A zero or negative
  /// component has no finite real result, just as in the scalar form.
  /// </summary>
  public static ixrarix.mte.math.Vec2 inversesqrt(ixrarix.mte.math.Vec2 v) {
    ixrarix.mte.math.Vec2 ret = new ixrarix.mte.math.Vec2(mte_csharpPINVOKE.inversesqrt__SWIG_1(ixrarix.mte.math.Vec2.getCPtr(v)), true);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Applied to each component. For example, (1, 4, 100) gives (1, 0.5, 0.1).
  /// </summary>
  public static ixrarix.mte.math.Vec3 inversesqrt(ixrarix.mte.math.Vec3 v) {
    ixrarix.mte.math.Vec3 ret = new ixrarix.mte.math.Vec3(mte_csharpPINVOKE.inversesqrt__SWIG_2(ixrarix.mte.math.Vec3.getCPtr(v)), true);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Applied to each of the four components. For example, (1, 4, 16, 64) gives (1, 0.5, 0.25,
  /// 0.125).
  /// </summary>
  public static ixrarix.mte.math.Vec4 inversesqrt(ixrarix.mte.math.Vec4 v) {
    ixrarix.mte.math.Vec4 ret = new ixrarix.mte.math.Vec4(mte_csharpPINVOKE.inversesqrt__SWIG_3(ixrarix.mte.math.Vec4.getCPtr(v)), true);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Natural logarithm; only positive inputs have a finite real result.
  /// </summary>
  public static double log(double v) {
    // log(1) is 0, and log undoes exp, so log(exp(2)) is 2.
    double ret = mte_csharpPINVOKE.log__SWIG_0(v);
    return ret;
  }

  /// <summary>
  /// Applied to each component. For example, (1, exp(1)) gives (0, 1).
  /// </summary>
  public static ixrarix.mte.math.Vec2 log(ixrarix.mte.math.Vec2 v) {
    ixrarix.mte.math.Vec2 ret = new ixrarix.mte.math.Vec2(mte_csharpPINVOKE.log__SWIG_1(ixrarix.mte.math.Vec2.getCPtr(v)), true);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Applied to each component. For example, (1, exp(1), exp(2)) gives (0, 1, 2).
  /// </summary>
  public static ixrarix.mte.math.Vec3 log(ixrarix.mte.math.Vec3 v) {
    ixrarix.mte.math.Vec3 ret = new ixrarix.mte.math.Vec3(mte_csharpPINVOKE.log__SWIG_2(ixrarix.mte.math.Vec3.getCPtr(v)), true);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Applied to each of the four components. Every component must be positive for a finite real
  /// result.
  /// </summary>
  public static ixrarix.mte.math.Vec4 log(ixrarix.mte.math.Vec4 v) {
    ixrarix.mte.math.Vec4 ret = new ixrarix.mte.math.Vec4(mte_csharpPINVOKE.log__SWIG_3(ixrarix.mte.math.Vec4.getCPtr(v)), true);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Base-2 logarithm; log2(8) is 3.
  /// </summary>
  public static double log2(double v) {
    // Results below 0 come from inputs between 0 and 1. For example, log2(1) is 0 and log2(0.5) is
    // -1.
    double ret = mte_csharpPINVOKE.log2__SWIG_0(v);
    return ret;
  }

  /// <summary>
  /// Applied to each component. For example, (2, 4) gives (1, 2).
  /// </summary>
  public static ixrarix.mte.math.Vec2 log2(ixrarix.mte.math.Vec2 v) {
    ixrarix.mte.math.Vec2 ret = new ixrarix.mte.math.Vec2(mte_csharpPINVOKE.log2__SWIG_1(ixrarix.mte.math.Vec2.getCPtr(v)), true);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Applied to each component. For example, (1, 8, 1024) gives (0, 3, 10).
  /// </summary>
  public static ixrarix.mte.math.Vec3 log2(ixrarix.mte.math.Vec3 v) {
    ixrarix.mte.math.Vec3 ret = new ixrarix.mte.math.Vec3(mte_csharpPINVOKE.log2__SWIG_2(ixrarix.mte.math.Vec3.getCPtr(v)), true);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Applied to each of the four components. For example, (0.5, 1, 2, 16) gives (-1, 0, 1, 4).
  /// </summary>
  public static ixrarix.mte.math.Vec4 log2(ixrarix.mte.math.Vec4 v) {
    ixrarix.mte.math.Vec4 ret = new ixrarix.mte.math.Vec4(mte_csharpPINVOKE.log2__SWIG_3(ixrarix.mte.math.Vec4.getCPtr(v)), true);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// b raised to e; pow(2, 10) is 1024. A negative base with a non-integer exponent has no real
  /// result.
  /// </summary>
  public static double pow(double b, double e) {
    // Fractional and negative exponents give roots and reciprocals. For example, pow(9, 0.5) is 3
    // and pow(2, -1) is 0.5.
    double ret = mte_csharpPINVOKE.pow__SWIG_0(b, e);
    return ret;
  }

  /// <summary>
  /// The exponent is taken per component, so b = (2, 3), e = (3, 2) gives (8, 9).
  /// </summary>
  public static ixrarix.mte.math.Vec2 pow(ixrarix.mte.math.Vec2 b, ixrarix.mte.math.Vec2 e) {
    // Base and exponent travel as two separate native pointers, base first, so swapping the
    // arguments changes the result. Swapping the example above gives (9, 8).
    ixrarix.mte.math.Vec2 ret = new ixrarix.mte.math.Vec2(mte_csharpPINVOKE.pow__SWIG_1(ixrarix.mte.math.Vec2.getCPtr(b), ixrarix.mte.math.Vec2.getCPtr(e)), true);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Example: b = (2, 2, 2) and e = (0, 1, 2) give (1, 2, 4).
  /// </summary>
  public static ixrarix.mte.math.Vec3 pow(ixrarix.mte.math.Vec3 b, ixrarix.mte.math.Vec3 e) {
    ixrarix.mte.math.Vec3 ret = new ixrarix.mte.math.Vec3(mte_csharpPINVOKE.pow__SWIG_2(ixrarix.mte.math.Vec3.getCPtr(b), ixrarix.mte.math.Vec3.getCPtr(e)), true);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Example: b = (10, 2, 4, 3) and e = (2, 3, 0.5, 0) give (100, 8, 2, 1). A zero exponent yields
  /// 1 for a nonzero base.
  /// </summary>
  public static ixrarix.mte.math.Vec4 pow(ixrarix.mte.math.Vec4 b, ixrarix.mte.math.Vec4 e) {
    ixrarix.mte.math.Vec4 ret = new ixrarix.mte.math.Vec4(mte_csharpPINVOKE.pow__SWIG_3(ixrarix.mte.math.Vec4.getCPtr(b), ixrarix.mte.math.Vec4.getCPtr(e)), true);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Only non-negative inputs have a real square root.
  /// </summary>
  public static double sqrt(double v) {
    // sqrt(9) is 3 and sqrt(2) is about 1.414.
    double ret = mte_csharpPINVOKE.sqrt__SWIG_0(v);
    return ret;
  }

  /// <summary>
  /// Applied to each component. For example, (9, 16) gives (3, 4).
  /// </summary>
  public static ixrarix.mte.math.Vec2 sqrt(ixrarix.mte.math.Vec2 v) {
    ixrarix.mte.math.Vec2 ret = new ixrarix.mte.math.Vec2(mte_csharpPINVOKE.sqrt__SWIG_1(ixrarix.mte.math.Vec2.getCPtr(v)), true);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Applied to each component. For example, (1, 4, 9) gives (1, 2, 3).
  /// </summary>
  public static ixrarix.mte.math.Vec3 sqrt(ixrarix.mte.math.Vec3 v) {
    ixrarix.mte.math.Vec3 ret = new ixrarix.mte.math.Vec3(mte_csharpPINVOKE.sqrt__SWIG_2(ixrarix.mte.math.Vec3.getCPtr(v)), true);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Applied to each of the four components. Every component must be non-negative for a real
  /// result.
  /// </summary>
  public static ixrarix.mte.math.Vec4 sqrt(ixrarix.mte.math.Vec4 v) {
    ixrarix.mte.math.Vec4 ret = new ixrarix.mte.math.Vec4(mte_csharpPINVOKE.sqrt__SWIG_3(ixrarix.mte.math.Vec4.getCPtr(v)), true);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Defined only for three components, so there is no Vec2 or Vec4 overload. (1, 0, 0) x (0, 1, 0)
  /// is (0, 0, 1), and swapping the arguments negates the result.
  /// </summary>
  public static ixrarix.mte.math.Vec3 cross(ixrarix.mte.math.Vec3 x, ixrarix.mte.math.Vec3 y) {
    // Another example: (0, 1, 0) x (0, 0, 1) is (1, 0, 0). The result is perpendicular to both
    // inputs.
    ixrarix.mte.math.Vec3 ret = new ixrarix.mte.math.Vec3(mte_csharpPINVOKE.cross(ixrarix.mte.math.Vec3.getCPtr(x), ixrarix.mte.math.Vec3.getCPtr(y)), true);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns a plain double, so no wrapper takes ownership. The pending-error check is still needed
  /// because vector pointers cross the boundary. distance((0, 0), (3, 4)) is 5.
  /// </summary>
  public static double distance(ixrarix.mte.math.Vec2 p1, ixrarix.mte.math.Vec2 p2) {
    // Example: distance((1, 1), (4, 5)) is 5, since the differences are 3 and 4. Swapping p1 and
    // p2 gives the same value.
    double ret = mte_csharpPINVOKE.distance__SWIG_0(ixrarix.mte.math.Vec2.getCPtr(p1), ixrarix.mte.math.Vec2.getCPtr(p2));
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Example: distance((0, 0, 0), (1, 2, 2)) is 3.
  /// </summary>
  public static double distance(ixrarix.mte.math.Vec3 p1, ixrarix.mte.math.Vec3 p2) {
    double ret = mte_csharpPINVOKE.distance__SWIG_1(ixrarix.mte.math.Vec3.getCPtr(p1), ixrarix.mte.math.Vec3.getCPtr(p2));
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Example: distance((1, 1, 1, 1), (0, 0, 0, 0)) is 2.
  /// </summary>
  public static double distance(ixrarix.mte.math.Vec4 p1, ixrarix.mte.math.Vec4 p2) {
    double ret = mte_csharpPINVOKE.distance__SWIG_2(ixrarix.mte.math.Vec4.getCPtr(p1), ixrarix.mte.math.Vec4.getCPtr(p2));
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Sum of componentwise products; (1, 2) . (3, 4) is 11.
  /// </summary>
  public static double dot(ixrarix.mte.math.Vec2 x, ixrarix.mte.math.Vec2 y) {
    double ret = mte_csharpPINVOKE.dot__SWIG_0(ixrarix.mte.math.Vec2.getCPtr(x), ixrarix.mte.math.Vec2.getCPtr(y));
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Example: (1, 2, 3) . (4, 5, 6) is 4 + 10 + 18 = 32.
  /// </summary>
  public static double dot(ixrarix.mte.math.Vec3 x, ixrarix.mte.math.Vec3 y) {
    double ret = mte_csharpPINVOKE.dot__SWIG_1(ixrarix.mte.math.Vec3.getCPtr(x), ixrarix.mte.math.Vec3.getCPtr(y));
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Perpendicular vectors give 0. For example, (1, 0, 1, 0) . (0, 1, 0, 1) is 0.
  /// </summary>
  public static double dot(ixrarix.mte.math.Vec4 x, ixrarix.mte.math.Vec4 y) {
    double ret = mte_csharpPINVOKE.dot__SWIG_2(ixrarix.mte.math.Vec4.getCPtr(x), ixrarix.mte.math.Vec4.getCPtr(y));
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// n turned to face against the incident vector i, as judged by the reference normal ref_.
  /// </summary>
  public static ixrarix.mte.math.Vec2 faceforward(ixrarix.mte.math.Vec2 n, ixrarix.mte.math.Vec2 i, ixrarix.mte.math.Vec2 ref_) {
    // Example with n = (0, 1) and ref_ = (0, 1): i = (0, -1) gives a negative dot(ref_, i), so n
    // comes back unchanged as (0, 1). With i = (0, 1) the result is (0, -1).
    ixrarix.mte.math.Vec2 ret = new ixrarix.mte.math.Vec2(mte_csharpPINVOKE.faceforward__SWIG_0(ixrarix.mte.math.Vec2.getCPtr(n), ixrarix.mte.math.Vec2.getCPtr(i), ixrarix.mte.math.Vec2.getCPtr(ref_)), true);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Same as the Vec2 overload, with three components.
  /// </summary>
  public static ixrarix.mte.math.Vec3 faceforward(ixrarix.mte.math.Vec3 n, ixrarix.mte.math.Vec3 i, ixrarix.mte.math.Vec3 ref_) {
    // The three pointers go in the same order as the parameters (n, i, ref_), so exchanging i and
    // ref_ can flip the result.
    ixrarix.mte.math.Vec3 ret = new ixrarix.mte.math.Vec3(mte_csharpPINVOKE.faceforward__SWIG_1(ixrarix.mte.math.Vec3.getCPtr(n), ixrarix.mte.math.Vec3.getCPtr(i), ixrarix.mte.math.Vec3.getCPtr(ref_)), true);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Same as the Vec2 overload, with four components.
  /// </summary>
  public static ixrarix.mte.math.Vec4 faceforward(ixrarix.mte.math.Vec4 n, ixrarix.mte.math.Vec4 i, ixrarix.mte.math.Vec4 ref_) {
    ixrarix.mte.math.Vec4 ret = new ixrarix.mte.math.Vec4(mte_csharpPINVOKE.faceforward__SWIG_2(ixrarix.mte.math.Vec4.getCPtr(n), ixrarix.mte.math.Vec4.getCPtr(i), ixrarix.mte.math.Vec4.getCPtr(ref_)), true);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Euclidean length; (3, 4) has length 5.
  /// </summary>
  public static double length(ixrarix.mte.math.Vec2 x) {
    // Example: length((0, 0)) is 0 and length((1, 1)) is about 1.414.
    double ret = mte_csharpPINVOKE.length__SWIG_0(ixrarix.mte.math.Vec2.getCPtr(x));
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Example: length((1, 2, 2)) is 3.
  /// </summary>
  public static double length(ixrarix.mte.math.Vec3 x) {
    double ret = mte_csharpPINVOKE.length__SWIG_1(ixrarix.mte.math.Vec3.getCPtr(x));
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Example: length((1, 1, 1, 1)) is 2.
  /// </summary>
  public static double length(ixrarix.mte.math.Vec4 x) {
    double ret = mte_csharpPINVOKE.length__SWIG_2(ixrarix.mte.math.Vec4.getCPtr(x));
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Divides x by its length, so (3, 4) becomes (0.6, 0.8). A zero vector has no direction and no
  /// finite result.
  /// </summary>
  public static ixrarix.mte.math.Vec2 normalize(ixrarix.mte.math.Vec2 x) {
    // Only the length changes, not the direction. For example, (0, -2) becomes (0, -1).
    ixrarix.mte.math.Vec2 ret = new ixrarix.mte.math.Vec2(mte_csharpPINVOKE.normalize__SWIG_0(ixrarix.mte.math.Vec2.getCPtr(x)), true);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static ixrarix.mte.math.Vec3 normalize(ixrarix.mte.math.Vec3 x) {
    // Example: (2, 0, 0) becomes (1, 0, 0).
    ixrarix.mte.math.Vec3 ret = new ixrarix.mte.math.Vec3(mte_csharpPINVOKE.normalize__SWIG_1(ixrarix.mte.math.Vec3.getCPtr(x)), true);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static ixrarix.mte.math.Vec4 normalize(ixrarix.mte.math.Vec4 x) {
    // Example: (1, 1, 1, 1) becomes (0.5, 0.5, 0.5, 0.5), since its length is 2.
    ixrarix.mte.math.Vec4 ret = new ixrarix.mte.math.Vec4(mte_csharpPINVOKE.normalize__SWIG_2(ixrarix.mte.math.Vec4.getCPtr(x)), true);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The incident vector i reflected about the normal n.
  /// </summary>
  public static ixrarix.mte.math.Vec2 reflect(ixrarix.mte.math.Vec2 i, ixrarix.mte.math.Vec2 n) {
    // The result is i - 2 * dot(n, i) * n. For example, i = (1, -1) and n = (0, 1) give (1, 1).
    // The formula assumes n has unit length: with n = (0, 2) the same i gives (1, 7).
    ixrarix.mte.math.Vec2 ret = new ixrarix.mte.math.Vec2(mte_csharpPINVOKE.reflect__SWIG_0(ixrarix.mte.math.Vec2.getCPtr(i), ixrarix.mte.math.Vec2.getCPtr(n)), true);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Example: i = (1, -1, 0) and n = (0, 1, 0) give (1, 1, 0).
  /// </summary>
  public static ixrarix.mte.math.Vec3 reflect(ixrarix.mte.math.Vec3 i, ixrarix.mte.math.Vec3 n) {
    ixrarix.mte.math.Vec3 ret = new ixrarix.mte.math.Vec3(mte_csharpPINVOKE.reflect__SWIG_1(ixrarix.mte.math.Vec3.getCPtr(i), ixrarix.mte.math.Vec3.getCPtr(n)), true);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Four-component form of the same reflection. n should have unit length for the result to keep
  /// the length of i.
  /// </summary>
  public static ixrarix.mte.math.Vec4 reflect(ixrarix.mte.math.Vec4 i, ixrarix.mte.math.Vec4 n) {
    ixrarix.mte.math.Vec4 ret = new ixrarix.mte.math.Vec4(mte_csharpPINVOKE.reflect__SWIG_2(ixrarix.mte.math.Vec4.getCPtr(i), ixrarix.mte.math.Vec4.getCPtr(n)), true);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// eta is the ratio of refractive indices and is passed by value. The incident vector i is
  /// refracted through the surface with normal n.
  /// </summary>
  public static ixrarix.mte.math.Vec2 refract(ixrarix.mte.math.Vec2 i, ixrarix.mte.math.Vec2 n, double eta) {
    // Example: i = (0, -1), n = (0, 1) and eta = 1 give back (0, -1), because the ray passes
    // straight through. When the term under the square root goes negative (total internal
    // reflection), the result is the zero vector.
    ixrarix.mte.math.Vec2 ret = new ixrarix.mte.math.Vec2(mte_csharpPINVOKE.refract__SWIG_0(ixrarix.mte.math.Vec2.getCPtr(i), ixrarix.mte.math.Vec2.getCPtr(n), eta), true);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Three-component form. i and n should both have unit length for the angle to come out right.
  /// </summary>
  public static ixrarix.mte.math.Vec3 refract(ixrarix.mte.math.Vec3 i, ixrarix.mte.math.Vec3 n, double eta) {
    ixrarix.mte.math.Vec3 ret = new ixrarix.mte.math.Vec3(mte_csharpPINVOKE.refract__SWIG_1(ixrarix.mte.math.Vec3.getCPtr(i), ixrarix.mte.math.Vec3.getCPtr(n), eta), true);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Four-component form. eta is the same scalar for every component.
  /// </summary>
  public static ixrarix.mte.math.Vec4 refract(ixrarix.mte.math.Vec4 i, ixrarix.mte.math.Vec4 n, double eta) {
    ixrarix.mte.math.Vec4 ret = new ixrarix.mte.math.Vec4(mte_csharpPINVOKE.refract__SWIG_2(ixrarix.mte.math.Vec4.getCPtr(i), ixrarix.mte.math.Vec4.getCPtr(n), eta), true);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Inputs outside [-1, 1] have no real arc cosine. Results lie in [0, pi], e.g. acos(0) is pi /
  /// 2.
  /// </summary>
  public static double acos(double x) {
    // Example: acos(1) is 0 and acos(-1) is pi.
    double ret = mte_csharpPINVOKE.acos__SWIG_0(x);
    return ret;
  }

  /// <summary>
  /// Applied to each component. For example, (1, 0) gives (0, pi / 2).
  /// </summary>
  public static ixrarix.mte.math.Vec2 acos(ixrarix.mte.math.Vec2 x) {
    ixrarix.mte.math.Vec2 ret = new ixrarix.mte.math.Vec2(mte_csharpPINVOKE.acos__SWIG_1(ixrarix.mte.math.Vec2.getCPtr(x)), true);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Applied to each component. Every component must lie in [-1, 1] for a real result.
  /// </summary>
  public static ixrarix.mte.math.Vec3 acos(ixrarix.mte.math.Vec3 x) {
    ixrarix.mte.math.Vec3 ret = new ixrarix.mte.math.Vec3(mte_csharpPINVOKE.acos__SWIG_2(ixrarix.mte.math.Vec3.getCPtr(x)), true);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static ixrarix.mte.math.Vec4 acos(ixrarix.mte.math.Vec4 x) {
    ixrarix.mte.math.Vec4 ret = new ixrarix.mte.math.Vec4(mte_csharpPINVOKE.acos__SWIG_3(ixrarix.mte.math.Vec4.getCPtr(x)), true);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Inverse hyperbolic cosine; only inputs of at least 1 have a real result, and acosh(1) is 0.
  /// </summary>
  public static double acosh(double x) {
    // Example: acosh(1) is 0, and the result grows slowly for large inputs.
    double ret = mte_csharpPINVOKE.acosh__SWIG_0(x);
    return ret;
  }

  /// <summary>
  /// Applied to each component. For example, (1, 1) gives (0, 0).
  /// </summary>
  public static ixrarix.mte.math.Vec2 acosh(ixrarix.mte.math.Vec2 x) {
    ixrarix.mte.math.Vec2 ret = new ixrarix.mte.math.Vec2(mte_csharpPINVOKE.acosh__SWIG_1(ixrarix.mte.math.Vec2.getCPtr(x)), true);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static ixrarix.mte.math.Vec3 acosh(ixrarix.mte.math.Vec3 x) {
    ixrarix.mte.math.Vec3 ret = new ixrarix.mte.math.Vec3(mte_csharpPINVOKE.acosh__SWIG_2(ixrarix.mte.math.Vec3.getCPtr(x)), true);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static ixrarix.mte.math.Vec4 acosh(ixrarix.mte.math.Vec4 x) {
    ixrarix.mte.math.Vec4 ret = new ixrarix.mte.math.Vec4(mte_csharpPINVOKE.acosh__SWIG_3(ixrarix.mte.math.Vec4.getCPtr(x)), true);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Inputs outside [-1, 1] have no real arc sine. Results lie in [-pi / 2, pi / 2].
  /// </summary>
  public static double asin(double x) {
    // Example: asin(1) is pi / 2 and asin(0) is 0.
    double ret = mte_csharpPINVOKE.asin__SWIG_0(x);
    return ret;
  }

  /// <summary>
  /// Applied to each component. For example, (0, 1) gives (0, pi / 2).
  /// </summary>
  public static ixrarix.mte.math.Vec2 asin(ixrarix.mte.math.Vec2 x) {
    ixrarix.mte.math.Vec2 ret = new ixrarix.mte.math.Vec2(mte_csharpPINVOKE.asin__SWIG_1(ixrarix.mte.math.Vec2.getCPtr(x)), true);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static ixrarix.mte.math.Vec3 asin(ixrarix.mte.math.Vec3 x) {
    ixrarix.mte.math.Vec3 ret = new ixrarix.mte.math.Vec3(mte_csharpPINVOKE.asin__SWIG_2(ixrarix.mte.math.Vec3.getCPtr(x)), true);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static ixrarix.mte.math.Vec4 asin(ixrarix.mte.math.Vec4 x) {
    ixrarix.mte.math.Vec4 ret = new ixrarix.mte.math.Vec4(mte_csharpPINVOKE.asin__SWIG_3(ixrarix.mte.math.Vec4.getCPtr(x)), true);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Inverse hyperbolic sine, defined for every real input; asinh(0) is 0.
  /// </summary>
  public static double asinh(double x) {
    // The function is odd, so asinh(-x) equals -asinh(x).
    double ret = mte_csharpPINVOKE.asinh__SWIG_0(x);
    return ret;
  }

}

}
