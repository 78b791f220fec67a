/*
 * Exposes static math functions over double, Vec2, Vec3 and Vec4 by forwarding each call to a
 * matching entry point on mte_csharpPINVOKE and returning its result. The C# argument types pick
 * the overload at compile time, and each overload is tied to its own named native entry point.
 * Vector arguments cross as handles from getCPtr, and vector results come back as handles that are
 * wrapped in a new vector object. After each vector call, the wrapper reads SWIGPendingException
 * and rethrows whatever the native side recorded, so a failed call surfaces as a managed exception
 * instead of a returned value. The class holds no fields; the pending-exception slot is the only
 * shared state it touches.
 */
using ixrarix.mte.math;

namespace ixrarix;

public partial class mte_csharp {

  /// <summary>
  /// Scalar overloads like this one pass and return doubles by value, so there is no handle to
  /// wrap, and the method reads no pending exception before returning. The same two-line shape
  /// recurs for every double-only member in the class.
  /// </summary>
  public static double abs(double x) {
    double ret = mte_csharpPINVOKE.abs__SWIG_0(x);
    return ret;
  }

  public static Vec2 abs(Vec2 x) {
    // getCPtr supplies the native handle for x. Under SWIG's convention, the true flag makes the
    // new Vec2 the owner of the returned native object, so that object is released along with this
    // wrapper.
    Vec2 ret = new Vec2(mte_csharpPINVOKE.abs__SWIG_1(Vec2.getCPtr(x)), true);
    // An error raised on the native side is stored in SWIGPendingException rather than thrown
    // through the call. Checking it right after the call, before return, keeps a failed call from
    // handing back ret as if it had succeeded.
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static Vec3 abs(Vec3 x) {
    // Same pattern as the Vec2 form. The suffix numbers the overloads of one name, so abs__SWIG_2
    // is the Vec3 form here while clamp__SWIG_2 below is a Vec2 form; copying a wrapper means
    // renumbering its entry point.
    Vec3 ret = new Vec3(mte_csharpPINVOKE.abs__SWIG_2(Vec3.getCPtr(x)), true);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static Vec4 abs(Vec4 x) {
    Vec4 ret = new Vec4(mte_csharpPINVOKE.abs__SWIG_3(Vec4.getCPtr(x)), true);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static double ceil(double x) {
    double ret = mte_csharpPINVOKE.ceil__SWIG_0(x);
    return ret;
  }

  /// <summary>
  /// ceil repeats the abs layout exactly: suffix 0 for double, 1 for Vec2, 2 for Vec3 and 3 for
  /// Vec4.
  /// </summary>
  public static Vec2 ceil(Vec2 x) {
    Vec2 ret = new Vec2(mte_csharpPINVOKE.ceil__SWIG_1(Vec2.getCPtr(x)), true);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static Vec3 ceil(Vec3 x) {
    Vec3 ret = new Vec3(mte_csharpPINVOKE.ceil__SWIG_2(Vec3.getCPtr(x)), true);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static Vec4 ceil(Vec4 x) {
    Vec4 ret = new Vec4(mte_csharpPINVOKE.ceil__SWIG_3(Vec4.getCPtr(x)), true);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// x, min and max pass through in that order. Nothing here checks that min is at most max, so
  /// reversed bounds reach the native routine unchanged.
  /// </summary>
  public static double clamp(double x, double min, double max) {
    double ret = mte_csharpPINVOKE.clamp__SWIG_0(x, min, max);
    return ret;
  }

  /// <summary>
  /// Bounds given as doubles and bounds given as Vec2 go to different entry points, clamp__SWIG_1
  /// and clamp__SWIG_2. The argument types decide which one runs, so clamp(v, 0.0, 1.0) selects
  /// this overload.
  /// </summary>
  public static Vec2 clamp(Vec2 x, double min, double max) {
    Vec2 ret = new Vec2(mte_csharpPINVOKE.clamp__SWIG_1(Vec2.getCPtr(x), min, max), true);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static Vec2 clamp(Vec2 x, Vec2 min, Vec2 max) {
    // Three handles are taken here, one each for x, min and max, and all three must come from
    // vectors of the same size for this overload to compile.
    Vec2 ret = new Vec2(mte_csharpPINVOKE.clamp__SWIG_2(Vec2.getCPtr(x), Vec2.getCPtr(min), Vec2.getCPtr(max)), true);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static Vec3 clamp(Vec3 x, double min, double max) {
    Vec3 ret = new Vec3(mte_csharpPINVOKE.clamp__SWIG_3(Vec3.getCPtr(x), min, max), true);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static Vec3 clamp(Vec3 x, Vec3 min, Vec3 max) {
    Vec3 ret = new Vec3(mte_csharpPINVOKE.clamp__SWIG_4(Vec3.getCPtr(x), Vec3.getCPtr(min), Vec3.getCPtr(max)), true);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static Vec4 clamp(Vec4 x, double min, double max) {
    // Numbering runs on across vector sizes: Vec4 with scalar bounds is clamp__SWIG_5 and with
    // Vec4 bounds is clamp__SWIG_6.
    Vec4 ret = new Vec4(mte_csharpPINVOKE.clamp__SWIG_5(Vec4.getCPtr(x), min, max), true);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static Vec4 clamp(Vec4 x, Vec4 min, Vec4 max) {
    Vec4 ret = new Vec4(mte_csharpPINVOKE.clamp__SWIG_6(Vec4.getCPtr(x), Vec4.getCPtr(min), Vec4.getCPtr(max)), true);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static double floor(double x) {
    double ret = mte_csharpPINVOKE.floor__SWIG_0(x);
    return ret;
  }

  /// <summary>
  /// floor follows the same four-way suffix layout as abs and ceil.
  /// </summary>
  public static Vec2 floor(Vec2 x) {
    Vec2 ret = new Vec2(mte_csharpPINVOKE.floor__SWIG_1(Vec2.getCPtr(x)), true);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static Vec3 floor(Vec3 x) {
    Vec3 ret = new Vec3(mte_csharpPINVOKE.floor__SWIG_2(Vec3.getCPtr(x)), true);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static Vec4 floor(Vec4 x) {
    Vec4 ret = new Vec4(mte_csharpPINVOKE.floor__SWIG_3(Vec4.getCPtr(x)), true);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// fma calls an unsuffixed entry point, as do frexp, isinf, isnan and ldexp. step below, however,
  /// calls step__SWIG_0 though it also has only a scalar form here, so match the exact native name
  /// when adding an overload.
  /// </summary>
  public static double fma(double a, double b, double c) {
    double ret = mte_csharpPINVOKE.fma(a, b, c);
    return ret;
  }

  public static double fract(double x) {
    double ret = mte_csharpPINVOKE.fract__SWIG_0(x);
    return ret;
  }

  /// <summary>
  /// fract has the same four overloads and suffix layout as floor.
  /// </summary>
  public static Vec2 fract(Vec2 x) {
    Vec2 ret = new Vec2(mte_csharpPINVOKE.fract__SWIG_1(Vec2.getCPtr(x)), true);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static Vec3 fract(Vec3 x) {
    Vec3 ret = new Vec3(mte_csharpPINVOKE.fract__SWIG_2(Vec3.getCPtr(x)), true);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static Vec4 fract(Vec4 x) {
    Vec4 ret = new Vec4(mte_csharpPINVOKE.fract__SWIG_3(Vec4.getCPtr(x)), true);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// exp is marshalled straight through as out, so the native routine writes the integer directly
  /// into the caller's variable, with no temporary, unlike the vector modf overloads below.
  /// </summary>
  public static double frexp(double x, out int exp) {
    double ret = mte_csharpPINVOKE.frexp(x, out exp);
    return ret;
  }

  /// <summary>
  /// The result type is double, not bool, so callers must compare it against a number; it cannot be
  /// used directly as an if condition. isnan below has the same shape.
  /// </summary>
  public static double isinf(double x) {
    double ret = mte_csharpPINVOKE.isinf(x);
    return ret;
  }

  public static double isnan(double x) {
    double ret = mte_csharpPINVOKE.isnan(x);
    return ret;
  }

  /// <summary>
  /// x and exp pass by value in that order. Because exp is an int, a long exponent has to be
  /// narrowed by the caller first.
  /// </summary>
  public static double ldexp(double x, int exp) {
    double ret = mte_csharpPINVOKE.ldexp(x, exp);
    return ret;
  }

  public static double max(double x, double y) {
    double ret = mte_csharpPINVOKE.max__SWIG_0(x, y);
    return ret;
  }

  /// <summary>
  /// A double y with a Vec2 x selects max__SWIG_1, while a Vec2 y selects max__SWIG_2. So max(v,
  /// 0.0) and max(v, w) run different native routines.
  /// </summary>
  public static Vec2 max(Vec2 x, double y) {
    Vec2 ret = new Vec2(mte_csharpPINVOKE.max__SWIG_1(Vec2.getCPtr(x), y), true);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static Vec2 max(Vec2 x, Vec2 y) {
    Vec2 ret = new Vec2(mte_csharpPINVOKE.max__SWIG_2(Vec2.getCPtr(x), Vec2.getCPtr(y)), true);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static Vec3 max(Vec3 x, double y) {
    Vec3 ret = new Vec3(mte_csharpPINVOKE.max__SWIG_3(Vec3.getCPtr(x), y), true);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static Vec3 max(Vec3 x, Vec3 y) {
    Vec3 ret = new Vec3(mte_csharpPINVOKE.max__SWIG_4(Vec3.getCPtr(x), Vec3.getCPtr(y)), true);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static Vec4 max(Vec4 x, double y) {
    Vec4 ret = new Vec4(mte_csharpPINVOKE.max__SWIG_5(Vec4.getCPtr(x), y), true);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The vector-by-vector Vec4 form ends the max numbering at max__SWIG_6.
  /// </summary>
  public static Vec4 max(Vec4 x, Vec4 y) {
    Vec4 ret = new Vec4(mte_csharpPINVOKE.max__SWIG_6(Vec4.getCPtr(x), Vec4.getCPtr(y)), true);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// min mirrors max overload for overload, with the same suffix numbering from min__SWIG_0 through
  /// min__SWIG_6.
  /// </summary>
  public static double min(double x, double y) {
    double ret = mte_csharpPINVOKE.min__SWIG_0(x, y);
    return ret;
  }

  public static Vec2 min(Vec2 x, double y) {
    Vec2 ret = new Vec2(mte_csharpPINVOKE.min__SWIG_1(Vec2.getCPtr(x), y), true);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static Vec2 min(Vec2 x, Vec2 y) {
    Vec2 ret = new Vec2(mte_csharpPINVOKE.min__SWIG_2(Vec2.getCPtr(x), Vec2.getCPtr(y)), true);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static Vec3 min(Vec3 x, double y) {
    Vec3 ret = new Vec3(mte_csharpPINVOKE.min__SWIG_3(Vec3.getCPtr(x), y), true);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static Vec3 min(Vec3 x, Vec3 y) {
    Vec3 ret = new Vec3(mte_csharpPINVOKE.min__SWIG_4(Vec3.getCPtr(x), Vec3.getCPtr(y)), true);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static Vec4 min(Vec4 x, double y) {
    Vec4 ret = new Vec4(mte_csharpPINVOKE.min__SWIG_5(Vec4.getCPtr(x), y), true);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static Vec4 min(Vec4 x, Vec4 y) {
    Vec4 ret = new Vec4(mte_csharpPINVOKE.min__SWIG_6(Vec4.getCPtr(x), Vec4.getCPtr(y)), true);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// x, y and the weight a pass through in that order; the wrapper adds no range check on a.
  /// </summary>
  public static double mix(double x, double y, double a) {
    double ret = mte_csharpPINVOKE.mix__SWIG_0(x, y, a);
    return ret;
  }

  public static Vec2 mix(Vec2 x, Vec2 y, double a) {
    Vec2 ret = new Vec2(mte_csharpPINVOKE.mix__SWIG_1(Vec2.getCPtr(x), Vec2.getCPtr(y), a), true);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// With a Vec2 weight, a third handle is sent, so a mixes x and y per the native routine's
  /// handling of each component, not with one shared value.
  /// </summary>
  public static Vec2 mix(Vec2 x, Vec2 y, Vec2 a) {
    Vec2 ret = new Vec2(mte_csharpPINVOKE.mix__SWIG_2(Vec2.getCPtr(x), Vec2.getCPtr(y), Vec2.getCPtr(a)), true);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static Vec3 mix(Vec3 x, Vec3 y, double a) {
    Vec3 ret = new Vec3(mte_csharpPINVOKE.mix__SWIG_3(Vec3.getCPtr(x), Vec3.getCPtr(y), a), true);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static Vec3 mix(Vec3 x, Vec3 y, Vec3 a) {
    Vec3 ret = new Vec3(mte_csharpPINVOKE.mix__SWIG_4(Vec3.getCPtr(x), Vec3.getCPtr(y), Vec3.getCPtr(a)), true);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static Vec4 mix(Vec4 x, Vec4 y, double a) {
    Vec4 ret = new Vec4(mte_csharpPINVOKE.mix__SWIG_5(Vec4.getCPtr(x), Vec4.getCPtr(y), a), true);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static Vec4 mix(Vec4 x, Vec4 y, Vec4 a) {
    Vec4 ret = new Vec4(mte_csharpPINVOKE.mix__SWIG_6(Vec4.getCPtr(x), Vec4.getCPtr(y), Vec4.getCPtr(a)), true);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Unlike max and min, no overload here takes a vector with a double divisor, so each vector form
  /// needs y of the same size as x.
  /// </summary>
  public static double mod(double x, double y) {
    double ret = mte_csharpPINVOKE.mod__SWIG_0(x, y);
    return ret;
  }

  public static Vec2 mod(Vec2 x, Vec2 y) {
    Vec2 ret = new Vec2(mte_csharpPINVOKE.mod__SWIG_1(Vec2.getCPtr(x), Vec2.getCPtr(y)), true);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static Vec3 mod(Vec3 x, Vec3 y) {
    Vec3 ret = new Vec3(mte_csharpPINVOKE.mod__SWIG_2(Vec3.getCPtr(x), Vec3.getCPtr(y)), true);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static Vec4 mod(Vec4 x, Vec4 y) {
    Vec4 ret = new Vec4(mte_csharpPINVOKE.mod__SWIG_3(Vec4.getCPtr(x), Vec4.getCPtr(y)), true);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The double form marshals i directly as out, like frexp.
  /// </summary>
  public static double modf(double x, out double i) {
    double ret = mte_csharpPINVOKE.modf__SWIG_0(x, out i);
    return ret;
  }

  public static Vec2 modf(Vec2 x, out Vec2 i) {
    // Instead of marshalling an out handle, the wrapper creates a fresh Vec2 first and passes its
    // handle, so the native routine writes the second result into this object. It is created
    // before try so finally can reach it.
    Vec2 tempi = new Vec2() ; 
    try {
    // Both ret and tempi are wrapper objects here: ret wraps the handle that comes back from the
    // call, while tempi already existed and was filled in place.
    Vec2 ret = new Vec2(mte_csharpPINVOKE.modf__SWIG_1(Vec2.getCPtr(x), Vec2.getCPtr(tempi)), true);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
} finally {
    // Assigning in finally sets i on every exit path, including when the pending exception is
    // rethrown. The caller's variable therefore holds tempi even after a failed call.
    i=tempi;
}
  }

  public static Vec3 modf(Vec3 x, out Vec3 i) {
    Vec3 tempi = new Vec3() ; 
    try {
    Vec3 ret = new Vec3(mte_csharpPINVOKE.modf__SWIG_2(Vec3.getCPtr(x), Vec3.getCPtr(tempi)), true);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
} finally {
    // Same temporary-then-finally pattern as the Vec2 form, with a Vec3 temporary.
    i=tempi;
}
  }

  public static Vec4 modf(Vec4 x, out Vec4 i) {
    Vec4 tempi = new Vec4() ; 
    try {
    Vec4 ret = new Vec4(mte_csharpPINVOKE.modf__SWIG_3(Vec4.getCPtr(x), Vec4.getCPtr(tempi)), true);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
} finally {
    // The Vec4 form completes the trio, and all three vector modf overloads hand back tempi this
    // way.
    i=tempi;
}
  }

  /// <summary>
  /// round and roundEven call separate native entry points; whatever distinguishes their results is
  /// decided there, not in these wrappers.
  /// </summary>
  public static double round(double x) {
    double ret = mte_csharpPINVOKE.round__SWIG_0(x);
    return ret;
  }

  public static Vec2 round(Vec2 x) {
    Vec2 ret = new Vec2(mte_csharpPINVOKE.round__SWIG_1(Vec2.getCPtr(x)), true);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static Vec3 round(Vec3 x) {
    Vec3 ret = new Vec3(mte_csharpPINVOKE.round__SWIG_2(Vec3.getCPtr(x)), true);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static Vec4 round(Vec4 x) {
    Vec4 ret = new Vec4(mte_csharpPINVOKE.round__SWIG_3(Vec4.getCPtr(x)), true);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// roundEven repeats the round overload set with the same suffix numbering, 0 through 3.
  /// </summary>
  public static double roundEven(double x) {
    double ret = mte_csharpPINVOKE.roundEven__SWIG_0(x);
    return ret;
  }

  public static Vec2 roundEven(Vec2 x) {
    Vec2 ret = new Vec2(mte_csharpPINVOKE.roundEven__SWIG_1(Vec2.getCPtr(x)), true);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static Vec3 roundEven(Vec3 x) {
    Vec3 ret = new Vec3(mte_csharpPINVOKE.roundEven__SWIG_2(Vec3.getCPtr(x)), true);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static Vec4 roundEven(Vec4 x) {
    Vec4 ret = new Vec4(mte_csharpPINVOKE.roundEven__SWIG_3(Vec4.getCPtr(x)), true);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// sign keeps the same four-overload, suffix 0 to 3 layout.
  /// </summary>
  public static double sign(double x) {
    double ret = mte_csharpPINVOKE.sign__SWIG_0(x);
    return ret;
  }

  public static Vec2 sign(Vec2 x) {
    Vec2 ret = new Vec2(mte_csharpPINVOKE.sign__SWIG_1(Vec2.getCPtr(x)), true);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static Vec3 sign(Vec3 x) {
    Vec3 ret = new Vec3(mte_csharpPINVOKE.sign__SWIG_2(Vec3.getCPtr(x)), true);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static Vec4 sign(Vec4 x) {
    Vec4 ret = new Vec4(mte_csharpPINVOKE.sign__SWIG_3(Vec4.getCPtr(x)), true);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The edges come first and x last, the reverse of clamp where x leads. In the all-double form,
  /// swapping e1 and x still compiles, so argument order must be checked by eye.
  /// </summary>
  public static double smoothstep(double e1, double e2, double x) {
    double ret = mte_csharpPINVOKE.smoothstep__SWIG_0(e1, e2, x);
    return ret;
  }

  /// <summary>
  /// Scalar edges with a vector x use smoothstep__SWIG_1 to _3. Vector edges, below, use _4 to _6.
  /// No overload mixes a vector edge with a scalar edge.
  /// </summary>
  public static Vec2 smoothstep(double e1, double e2, Vec2 x) {
    Vec2 ret = new Vec2(mte_csharpPINVOKE.smoothstep__SWIG_1(e1, e2, Vec2.getCPtr(x)), true);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static Vec3 smoothstep(double e1, double e2, Vec3 x) {
    Vec3 ret = new Vec3(mte_csharpPINVOKE.smoothstep__SWIG_2(e1, e2, Vec3.getCPtr(x)), true);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static Vec4 smoothstep(double e1, double e2, Vec4 x) {
    Vec4 ret = new Vec4(mte_csharpPINVOKE.smoothstep__SWIG_3(e1, e2, Vec4.getCPtr(x)), true);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// e1, e2 and x must all be Vec2 here, and their handles are passed in that order.
  /// </summary>
  public static Vec2 smoothstep(Vec2 e1, Vec2 e2, Vec2 x) {
    Vec2 ret = new Vec2(mte_csharpPINVOKE.smoothstep__SWIG_4(Vec2.getCPtr(e1), Vec2.getCPtr(e2), Vec2.getCPtr(x)), true);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static Vec3 smoothstep(Vec3 e1, Vec3 e2, Vec3 x) {
    Vec3 ret = new Vec3(mte_csharpPINVOKE.smoothstep__SWIG_5(Vec3.getCPtr(e1), Vec3.getCPtr(e2), Vec3.getCPtr(x)), true);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static Vec4 smoothstep(Vec4 e1, Vec4 e2, Vec4 x) {
    Vec4 ret = new Vec4(mte_csharpPINVOKE.smoothstep__SWIG_6(Vec4.getCPtr(e1), Vec4.getCPtr(e2), Vec4.getCPtr(x)), true);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// step is offered only for doubles in this class, with the edge e before x as in smoothstep, and
  /// it returns the native result as is.
  /// </summary>
  public static double step(double e, double x) {
    double ret = mte_csharpPINVOKE.step__SWIG_0(e, x);
    return ret;
  }

}
