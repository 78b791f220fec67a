/*
 * Exposes a native geometry, comparison, versioning, settings, logging and project library to C#
 * as static members of the partial class mte_csharp, each forwarding to a matching entry point on
 * mte_csharpPINVOKE. Managed wrapper objects are turned into native handles with getCPtr before a
 * call, and native pointers coming back are wrapped in new managed objects, with a zero pointer
 * turned into null in some members. Most calls then check SWIGPendingException and rethrow
 * whatever the native side recorded, so a native failure reaches the caller as a managed exception
 * instead of a return value. Each enum argument or result crosses the boundary as a plain int.
 */
namespace ixrarix
{
  using System;

  public partial class mte_csharp
  {
    /// <summary>
    /// Only the Vec4 overload of areCollinear is in this part of the class, and it calls the native
    /// variant with suffix _2. Both vectors go across as handles, and eps is passed through
    /// untouched, so how the tolerance is applied is decided entirely on the native side.
    /// </summary>
    public static bool areCollinear(ixrarix.mte.math.Vec4 v1, ixrarix.mte.math.Vec4 v2, double eps)
    {
      // The result is held in ret rather than returned directly so the pending-exception check can
      // run first; if that check fires, ret is discarded and the caller never sees it.
      bool ret = mte_csharpPINVOKE.areCollinear__SWIG_2(ixrarix.mte.math.Vec4.getCPtr(v1), ixrarix.mte.math.Vec4.getCPtr(v2), eps);
      // The native side reports an error by leaving an exception pending, not by throwing across
      // the boundary. Retrieve hands that exception over so it can be thrown here, and the thrown
      // exception takes the place of the boolean result.
      if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// The Vec2, Vec3 and Vec4 overloads of areOrthogonal map one to one onto the native variants
    /// with suffixes _0, _1 and _2. C# picks the overload from the static argument types at compile
    /// time, and every overload forwards the same eps unchanged.
    /// </summary>
    public static bool areOrthogonal(ixrarix.mte.math.Vec2 v1, ixrarix.mte.math.Vec2 v2, double eps)
    {
      bool ret = mte_csharpPINVOKE.areOrthogonal__SWIG_0(ixrarix.mte.math.Vec2.getCPtr(v1), ixrarix.mte.math.Vec2.getCPtr(v2), eps);
      if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// Same pattern as the Vec2 overload, but it calls variant _1 with Vec3 handles.
    /// </summary>
    public static bool areOrthogonal(ixrarix.mte.math.Vec3 v1, ixrarix.mte.math.Vec3 v2, double eps)
    {
      bool ret = mte_csharpPINVOKE.areOrthogonal__SWIG_1(ixrarix.mte.math.Vec3.getCPtr(v1), ixrarix.mte.math.Vec3.getCPtr(v2), eps);
      if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// Same pattern again, calling variant _2 with Vec4 handles.
    /// </summary>
    public static bool areOrthogonal(ixrarix.mte.math.Vec4 v1, ixrarix.mte.math.Vec4 v2, double eps)
    {
      bool ret = mte_csharpPINVOKE.areOrthogonal__SWIG_2(ixrarix.mte.math.Vec4.getCPtr(v1), ixrarix.mte.math.Vec4.getCPtr(v2), eps);
      if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// areOrthonormal uses the same Vec2, Vec3 and Vec4 to _0, _1 and _2 mapping as areOrthogonal,
    /// with eps passed through and the same pending-exception check after the call.
    /// </summary>
    public static bool areOrthonormal(ixrarix.mte.math.Vec2 v1, ixrarix.mte.math.Vec2 v2, double eps)
    {
      bool ret = mte_csharpPINVOKE.areOrthonormal__SWIG_0(ixrarix.mte.math.Vec2.getCPtr(v1), ixrarix.mte.math.Vec2.getCPtr(v2), eps);
      if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public static bool areOrthonormal(ixrarix.mte.math.Vec3 v1, ixrarix.mte.math.Vec3 v2, double eps)
    {
      bool ret = mte_csharpPINVOKE.areOrthonormal__SWIG_1(ixrarix.mte.math.Vec3.getCPtr(v1), ixrarix.mte.math.Vec3.getCPtr(v2), eps);
      if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public static bool areOrthonormal(ixrarix.mte.math.Vec4 v1, ixrarix.mte.math.Vec4 v2, double eps)
    {
      bool ret = mte_csharpPINVOKE.areOrthonormal__SWIG_2(ixrarix.mte.math.Vec4.getCPtr(v1), ixrarix.mte.math.Vec4.getCPtr(v2), eps);
      if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// The single-vector checks isNormalized, isNull and isNaN follow the same three-way overload
    /// mapping, each passing one handle to the native side.
    /// </summary>
    public static bool isNormalized(ixrarix.mte.math.Vec2 v, double eps)
    {
      bool ret = mte_csharpPINVOKE.isNormalized__SWIG_0(ixrarix.mte.math.Vec2.getCPtr(v), eps);
      if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public static bool isNormalized(ixrarix.mte.math.Vec3 v, double eps)
    {
      bool ret = mte_csharpPINVOKE.isNormalized__SWIG_1(ixrarix.mte.math.Vec3.getCPtr(v), eps);
      if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public static bool isNormalized(ixrarix.mte.math.Vec4 v, double eps)
    {
      bool ret = mte_csharpPINVOKE.isNormalized__SWIG_2(ixrarix.mte.math.Vec4.getCPtr(v), eps);
      if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// isNull takes the same tolerance argument as isNormalized and also dispatches Vec2, Vec3 and
    /// Vec4 to variants _0, _1 and _2.
    /// </summary>
    public static bool isNull(ixrarix.mte.math.Vec2 v, double eps)
    {
      bool ret = mte_csharpPINVOKE.isNull__SWIG_0(ixrarix.mte.math.Vec2.getCPtr(v), eps);
      if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public static bool isNull(ixrarix.mte.math.Vec3 v, double eps)
    {
      bool ret = mte_csharpPINVOKE.isNull__SWIG_1(ixrarix.mte.math.Vec3.getCPtr(v), eps);
      if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public static bool isNull(ixrarix.mte.math.Vec4 v, double eps)
    {
      bool ret = mte_csharpPINVOKE.isNull__SWIG_2(ixrarix.mte.math.Vec4.getCPtr(v), eps);
      if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// Unlike the other single-vector checks, isNaN takes no eps, so only the vector handle crosses
    /// the boundary.
    /// </summary>
    public static bool isNaN(ixrarix.mte.math.Vec2 v)
    {
      bool ret = mte_csharpPINVOKE.isNaN__SWIG_0(ixrarix.mte.math.Vec2.getCPtr(v));
      if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public static bool isNaN(ixrarix.mte.math.Vec3 v)
    {
      bool ret = mte_csharpPINVOKE.isNaN__SWIG_1(ixrarix.mte.math.Vec3.getCPtr(v));
      if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public static bool isNaN(ixrarix.mte.math.Vec4 v)
    {
      bool ret = mte_csharpPINVOKE.isNaN__SWIG_2(ixrarix.mte.math.Vec4.getCPtr(v));
      if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// pointsClose compares two points with a tolerance and passes p1, p2 and eps in that order to
    /// the dimension-specific native variant.
    /// </summary>
    public static bool pointsClose(ixrarix.mte.math.Vec2 p1, ixrarix.mte.math.Vec2 p2, double eps)
    {
      bool ret = mte_csharpPINVOKE.pointsClose__SWIG_0(ixrarix.mte.math.Vec2.getCPtr(p1), ixrarix.mte.math.Vec2.getCPtr(p2), eps);
      if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public static bool pointsClose(ixrarix.mte.math.Vec3 p1, ixrarix.mte.math.Vec3 p2, double eps)
    {
      bool ret = mte_csharpPINVOKE.pointsClose__SWIG_1(ixrarix.mte.math.Vec3.getCPtr(p1), ixrarix.mte.math.Vec3.getCPtr(p2), eps);
      if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public static bool pointsClose(ixrarix.mte.math.Vec4 p1, ixrarix.mte.math.Vec4 p2, double eps)
    {
      bool ret = mte_csharpPINVOKE.pointsClose__SWIG_2(ixrarix.mte.math.Vec4.getCPtr(p1), ixrarix.mte.math.Vec4.getCPtr(p2), eps);
      if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// percentEqual and the other scalar helpers down to rangeInIn forward plain doubles and return
    /// the native result directly, with no pending-exception check. Anything the native side
    /// records during these calls is therefore not raised by these wrappers.
    /// </summary>
    public static bool percentEqual(double p1, double p2, double eps)
    {
      return mte_csharpPINVOKE.percentEqual(p1, p2, eps);
    }

    public static bool epsilonLessThan(double p1, double p2, double eps)
    {
      return mte_csharpPINVOKE.epsilonLessThan(p1, p2, eps);
    }

    public static bool epsilonGreaterThan(double p1, double p2, double eps)
    {
      return mte_csharpPINVOKE.epsilonGreaterThan(p1, p2, eps);
    }

    /// <summary>
    /// The int from the native side is returned as is; these wrappers do not map it to any fixed
    /// set of values.
    /// </summary>
    public static int epsilonCompare(double p1, double p2, double eps)
    {
      return mte_csharpPINVOKE.epsilonCompare(p1, p2, eps);
    }

    /// <summary>
    /// x is passed first and the two bounds a and b after it, in that order. Nothing in these four
    /// wrappers checks that a is at most b; they differ only in which native entry point they call.
    /// </summary>
    public static bool rangeExEx(double x, double a, double b)
    {
      return mte_csharpPINVOKE.rangeExEx(x, a, b);
    }

    public static bool rangeInEx(double x, double a, double b)
    {
      return mte_csharpPINVOKE.rangeInEx(x, a, b);
    }

    public static bool rangeExIn(double x, double a, double b)
    {
      return mte_csharpPINVOKE.rangeExIn(x, a, b);
    }

    public static bool rangeInIn(double x, double a, double b)
    {
      return mte_csharpPINVOKE.rangeInIn(x, a, b);
    }

    /// <summary>
    /// The returned native Vec2 is wrapped with true as the second constructor argument. Under
    /// SWIG's convention, this gives the managed object ownership of the native value, unlike the
    /// version properties further down, which pass false.
    /// </summary>
    public static ixrarix.mte.math.Vec2 xyz2deg(ixrarix.mte.math.Vec3 dir)
    {
      // The wrapper object is built before the pending-exception check, so on a native error a
      // wrapper is created and then dropped when the exception is thrown.
      ixrarix.mte.math.Vec2 ret = new ixrarix.mte.math.Vec2(mte_csharpPINVOKE.xyz2deg(ixrarix.mte.math.Vec3.getCPtr(dir)), true);
      if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// deg2xyz runs the opposite way to xyz2deg, taking a Vec2 and returning a newly wrapped, owned
    /// Vec3. It checks for a pending exception after building that result.
    /// </summary>
    public static ixrarix.mte.math.Vec3 deg2xyz(ixrarix.mte.math.Vec2 deg)
    {
      ixrarix.mte.math.Vec3 ret = new ixrarix.mte.math.Vec3(mte_csharpPINVOKE.deg2xyz(ixrarix.mte.math.Vec2.getCPtr(deg)), true);
      if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// xyz2aa and aa2xyz form the same Vec3-to-Vec2 and Vec2-to-Vec3 pair as the two methods above,
    /// each calling its own native entry point.
    /// </summary>
    public static ixrarix.mte.math.Vec2 xyz2aa(ixrarix.mte.math.Vec3 dir)
    {
      ixrarix.mte.math.Vec2 ret = new ixrarix.mte.math.Vec2(mte_csharpPINVOKE.xyz2aa(ixrarix.mte.math.Vec3.getCPtr(dir)), true);
      if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public static ixrarix.mte.math.Vec3 aa2xyz(ixrarix.mte.math.Vec2 deg)
    {
      ixrarix.mte.math.Vec3 ret = new ixrarix.mte.math.Vec3(mte_csharpPINVOKE.aa2xyz(ixrarix.mte.math.Vec2.getCPtr(deg)), true);
      if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// The two Vec2 handles are passed in the order given, and the native double is returned once
    /// the pending-exception check passes.
    /// </summary>
    public static double geographic_distance(ixrarix.mte.math.Vec2 p1, ixrarix.mte.math.Vec2 p2)
    {
      double ret = mte_csharpPINVOKE.geographic_distance(ixrarix.mte.math.Vec2.getCPtr(p1), ixrarix.mte.math.Vec2.getCPtr(p2));
      if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// The seven strings are forwarded positionally, so their order here must match the native
    /// signature exactly; swapping two arguments of the same type would compile but pass the wrong
    /// values. The resulting ModifyAction is wrapped with ownership true.
    /// </summary>
    public static ixrarix.mte.json_rules.ModifyAction create_action(string variable, string operation, string value, string units, string id, string context, string scope)
    {
      ixrarix.mte.json_rules.ModifyAction ret = new ixrarix.mte.json_rules.ModifyAction(mte_csharpPINVOKE.create_action(variable, operation, value, units, id, context, scope), true);
      if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// The Join enum is cast to int for the native call, so its numeric values must line up with
    /// the native enumeration's values.
    /// </summary>
    public static ixrarix.mte.json_rules.FilterCondition create_filter(string variable, string operation, string value, string units, bool negate, ixrarix.mte.json_rules.Join join)
    {
      ixrarix.mte.json_rules.FilterCondition ret = new ixrarix.mte.json_rules.FilterCondition(mte_csharpPINVOKE.create_filter__SWIG_0(variable, operation, value, units, negate, (int)join), true);
      if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// This overload has no join parameter and calls a separate native variant (_1), not the _0
    /// variant with a fixed value. Whatever join it uses is decided natively.
    /// </summary>
    public static ixrarix.mte.json_rules.FilterCondition create_filter(string variable, string operation, string value, string units, bool negate)
    {
      ixrarix.mte.json_rules.FilterCondition ret = new ixrarix.mte.json_rules.FilterCondition(mte_csharpPINVOKE.create_filter__SWIG_1(variable, operation, value, units, negate), true);
      if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// Each read calls the native getter again and builds a new wrapper. A zero pointer yields
    /// null, and ownership false means the wrapper does not own the native object. Two reads are
    /// therefore different managed objects, so version comparisons should go through semver_eq and
    /// not reference equality.
    /// </summary>
    public static ixrarix.mte.SemanticVersion current_mte_version
    {
      get {
        global::System.IntPtr cPtr = mte_csharpPINVOKE.current_mte_version_get();
        return (cPtr == global::System.IntPtr.Zero) ? null : new ixrarix.mte.SemanticVersion(cPtr, false);
      } 
    }

    /// <summary>
    /// The same pattern as current_mte_version, including the null result on a zero pointer and the
    /// lack of any pending-exception check.
    /// </summary>
    public static ixrarix.mte.SemanticVersion minimum_apache_version
    {
      get {
        global::System.IntPtr cPtr = mte_csharpPINVOKE.minimum_apache_version_get();
        return (cPtr == global::System.IntPtr.Zero) ? null : new ixrarix.mte.SemanticVersion(cPtr, false);
      } 
    }

    public static ixrarix.mte.SemanticVersion maximum_apache_version
    {
      get {
        global::System.IntPtr cPtr = mte_csharpPINVOKE.maximum_apache_version_get();
        return (cPtr == global::System.IntPtr.Zero) ? null : new ixrarix.mte.SemanticVersion(cPtr, false);
      } 
    }

    /// <summary>
    /// The suncast bounds mirror the apache bounds above, each re-fetched on every read.
    /// </summary>
    public static ixrarix.mte.SemanticVersion minimum_suncast_version
    {
      get {
        global::System.IntPtr cPtr = mte_csharpPINVOKE.minimum_suncast_version_get();
        return (cPtr == global::System.IntPtr.Zero) ? null : new ixrarix.mte.SemanticVersion(cPtr, false);
      } 
    }

    public static ixrarix.mte.SemanticVersion maximum_suncast_version
    {
      get {
        global::System.IntPtr cPtr = mte_csharpPINVOKE.maximum_suncast_version_get();
        return (cPtr == global::System.IntPtr.Zero) ? null : new ixrarix.mte.SemanticVersion(cPtr, false);
      } 
    }

    /// <summary>
    /// The six semver comparisons each make one native call with lhs and rhs passed in that order,
    /// so argument order matters for the ordering comparisons ge, le, lt and gt.
    /// </summary>
    public static bool semver_eq(ixrarix.mte.SemanticVersion lhs, ixrarix.mte.SemanticVersion rhs)
    {
      bool ret = mte_csharpPINVOKE.semver_eq(ixrarix.mte.SemanticVersion.getCPtr(lhs), ixrarix.mte.SemanticVersion.getCPtr(rhs));
      if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public static bool semver_ne(ixrarix.mte.SemanticVersion lhs, ixrarix.mte.SemanticVersion rhs)
    {
      bool ret = mte_csharpPINVOKE.semver_ne(ixrarix.mte.SemanticVersion.getCPtr(lhs), ixrarix.mte.SemanticVersion.getCPtr(rhs));
      if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public static bool semver_ge(ixrarix.mte.SemanticVersion lhs, ixrarix.mte.SemanticVersion rhs)
    {
      bool ret = mte_csharpPINVOKE.semver_ge(ixrarix.mte.SemanticVersion.getCPtr(lhs), ixrarix.mte.SemanticVersion.getCPtr(rhs));
      if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public static bool semver_le(ixrarix.mte.SemanticVersion lhs, ixrarix.mte.SemanticVersion rhs)
    {
      bool ret = mte_csharpPINVOKE.semver_le(ixrarix.mte.SemanticVersion.getCPtr(lhs), ixrarix.mte.SemanticVersion.getCPtr(rhs));
      if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// Like the other comparisons, semver_lt forwards both handles and rethrows any pending native
    /// exception before returning.
    /// </summary>
    public static bool semver_lt(ixrarix.mte.SemanticVersion lhs, ixrarix.mte.SemanticVersion rhs)
    {
      bool ret = mte_csharpPINVOKE.semver_lt(ixrarix.mte.SemanticVersion.getCPtr(lhs), ixrarix.mte.SemanticVersion.getCPtr(rhs));
      if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public static bool semver_gt(ixrarix.mte.SemanticVersion lhs, ixrarix.mte.SemanticVersion rhs)
    {
      bool ret = mte_csharpPINVOKE.semver_gt(ixrarix.mte.SemanticVersion.getCPtr(lhs), ixrarix.mte.SemanticVersion.getCPtr(rhs));
      if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// The native bool is returned after the pending-exception check. The paired getter
    /// get_datafolder, just below, does no such check.
    /// </summary>
    public static bool set_datafolder(string data_folder)
    {
      bool ret = mte_csharpPINVOKE.set_datafolder(data_folder);
      if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public static string get_datafolder() {
      return mte_csharpPINVOKE.get_datafolder();
    }

    /// <summary>
    /// set_weatherfile_folder follows the same pattern as set_datafolder, and its getter likewise
    /// skips the pending-exception check.
    /// </summary>
    public static bool set_weatherfile_folder(string weatherfile_folder)
    {
      bool ret = mte_csharpPINVOKE.set_weatherfile_folder(weatherfile_folder);
      if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public static string get_weatherfile_folder() {
      return mte_csharpPINVOKE.get_weatherfile_folder();
    }

    /// <summary>
    /// set_property, get_property, has_property and del_property make up a string-keyed property
    /// API. All four check for a pending exception, and has_property lets a caller test a key
    /// without calling get_property.
    /// </summary>
    public static bool set_property(string key, string value)
    {
      bool ret = mte_csharpPINVOKE.set_property(key, value);
      if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public static string get_property(string key)
    {
      string ret = mte_csharpPINVOKE.get_property(key);
      if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public static bool has_property(string key)
    {
      bool ret = mte_csharpPINVOKE.has_property(key);
      if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// del_property returns the native bool as is; the meaning of false is decided on the native
    /// side.
    /// </summary>
    public static bool del_property(string key)
    {
      bool ret = mte_csharpPINVOKE.del_property(key);
      if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// The two verbosity ints and the file name are passed unchanged. Because the method returns
    /// void, the pending-exception check is the only way a failure shows up here.
    /// </summary>
    public static void init_logging(int console_verbosity, int file_verbosity, string log_filename)
    {
      mte_csharpPINVOKE.init_logging(console_verbosity, file_verbosity, log_filename);
      if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// The logger goes across as a handle and both Severity values are cast to int, so the enum
    /// numbering must match the native side.
    /// </summary>
    public static void init_logging_ex(ixrarix.mte.logging.ILogAppender logger, ixrarix.mte.logging.Severity logger_severity, ixrarix.mte.logging.Severity file_log_severity, string file_log_path)
    {
      mte_csharpPINVOKE.init_logging_ex(ixrarix.mte.logging.ILogAppender.getCPtr(logger), (int)logger_severity, (int)file_log_severity, file_log_path);
      if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// The native int is cast to the Key enum. The same enum is cast back to int wherever a
    /// model_id is passed below, so the value survives the round trip unchanged.
    /// </summary>
    public static ixrarix.mte.Key NoKey {
      get {
        return (ixrarix.mte.Key)mte_csharpPINVOKE.NoKey_get();
      } 
    }

    /// <summary>
    /// These int and uint properties make a fresh native call on every read; none of them caches
    /// its value.
    /// </summary>
    public static int number_of_harwin_angles {
      get {
        return mte_csharpPINVOKE.number_of_harwin_angles_get();
      } 
    }

    public static uint g_num_template_categories {
      get {
        return mte_csharpPINVOKE.g_num_template_categories_get();
      } 
    }

    public static uint g_num_macroflo_categories {
      get {
        return mte_csharpPINVOKE.g_num_macroflo_categories_get();
      } 
    }

    public static uint g_construction_categories_max {
      get {
        return mte_csharpPINVOKE.g_construction_categories_max_get();
      } 
    }

    /// <summary>
    /// The store handle, id and description are forwarded, and the new ApacheSystem is wrapped with
    /// ownership true once the pending-exception check passes.
    /// </summary>
    public static ixrarix.mte.apsys.ApacheSystem create_default_system(ixrarix.mte.project.DataStore store, string id, string description)
    {
      ixrarix.mte.apsys.ApacheSystem ret = new ixrarix.mte.apsys.ApacheSystem(mte_csharpPINVOKE.create_default_system(ixrarix.mte.project.DataStore.getCPtr(store), id, description), true);
      if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// Unlike create_default_system, this call takes no store and does no pending-exception check.
    /// The SpaceSubType is passed as an int.
    /// </summary>
    public static ixrarix.mte.thermal.SpaceThermalData create_default_thermal_template(ixrarix.mte.thermal.SpaceSubType space_type) {
      return new ixrarix.mte.thermal.SpaceThermalData(mte_csharpPINVOKE.create_default_thermal_template((int)space_type), true);
    }

    /// <summary>
    /// The native string result is returned as is once the pending-exception check passes.
    /// </summary>
    public static string clone_apache_system(ixrarix.mte.project.DataStore store, string original_system_id)
    {
      string ret = mte_csharpPINVOKE.clone_apache_system(ixrarix.mte.project.DataStore.getCPtr(store), original_system_id);
      if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public static int max_coefficients {
      get {
        return mte_csharpPINVOKE.max_coefficients_get();
      } 
    }

    /// <summary>
    /// The native int is cast to ProfileType without any range check. C# allows enum values with no
    /// named member, so a native result of, say, 42 would come back as (ProfileType)42, and a
    /// switch on the result needs a default branch.
    /// </summary>
    public static ixrarix.mte.profiles.ProfileType from_json_string(string jsonstring)
    {
      int ret = mte_csharpPINVOKE.from_json_string(jsonstring);
      if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
      return (ixrarix.mte.profiles.ProfileType)ret;
    }

    /// <summary>
    /// Each gradient property below reads a native int on every access through its own getter, with
    /// no caching and no pending-exception check.
    /// </summary>
    public static int gradient_infrared_standard {
      get {
        return mte_csharpPINVOKE.gradient_infrared_standard_get();
      } 
    }

    public static int gradient_infrared_cold {
      get {
        return mte_csharpPINVOKE.gradient_infrared_cold_get();
      } 
    }

    public static int gradient_infrared_warm {
      get {
        return mte_csharpPINVOKE.gradient_infrared_warm_get();
      } 
    }

    public static int gradient_infrared_hot {
      get {
        return mte_csharpPINVOKE.gradient_infrared_hot_get();
      } 
    }

    public static int gradient_spectrum_full {
      get {
        return mte_csharpPINVOKE.gradient_spectrum_full_get();
      } 
    }

    public static int gradient_spectrum_part {
      get {
        return mte_csharpPINVOKE.gradient_spectrum_part_get();
      } 
    }

    public static int gradient_spectrum_cold {
      get {
        return mte_csharpPINVOKE.gradient_spectrum_cold_get();
      } 
    }

    public static int gradient_spectrum_mid {
      get {
        return mte_csharpPINVOKE.gradient_spectrum_mid_get();
      } 
    }

    public static int gradient_spectrum_warm {
      get {
        return mte_csharpPINVOKE.gradient_spectrum_warm_get();
      } 
    }

    /// <summary>
    /// Like the other gradient properties, this value comes straight from its native getter.
    /// </summary>
    public static int gradient_spectrum_hot {
      get {
        return mte_csharpPINVOKE.gradient_spectrum_hot_get();
      } 
    }

    public static int gradient_mono_brown {
      get {
        return mte_csharpPINVOKE.gradient_mono_brown_get();
      } 
    }

    public static int gradient_mono_sepia {
      get {
        return mte_csharpPINVOKE.gradient_mono_sepia_get();
      } 
    }

    public static int gradient_mono_blue {
      get {
        return mte_csharpPINVOKE.gradient_mono_blue_get();
      } 
    }

    public static int gradient_paraview_jet {
      get {
        return mte_csharpPINVOKE.gradient_paraview_jet_get();
      } 
    }

    public static int gradient_red_scale {
      get {
        return mte_csharpPINVOKE.gradient_red_scale_get();
      } 
    }

    public static int gradient_green_scale {
      get {
        return mte_csharpPINVOKE.gradient_green_scale_get();
      } 
    }

    public static int gradient_blue_scale {
      get {
        return mte_csharpPINVOKE.gradient_blue_scale_get();
      } 
    }

    public static int gradient_eltador_impact {
      get {
        return mte_csharpPINVOKE.gradient_eltador_impact_get();
      } 
    }

    /// <summary>
    /// This is the last gradient constant; it follows the same read-on-access pattern as the
    /// others.
    /// </summary>
    public static int gradient_utci_bands {
      get {
        return mte_csharpPINVOKE.gradient_utci_bands_get();
      } 
    }

    /// <summary>
    /// The stage is passed as an int and the native string is returned directly, with no
    /// pending-exception check.
    /// </summary>
    public static string simulation_stage_to_string(ixrarix.mte.SimulationStage simulation_stage)
    {
      return mte_csharpPINVOKE.simulation_stage_to_string((int)simulation_stage);
    }

    /// <summary>
    /// The zero-pointer test runs before the pending-exception check, so a failing call throws,
    /// while a call that simply returns no store gives null. The store is wrapped with ownership
    /// false, and close_project is the member here that takes a DataStore back.
    /// </summary>
    public static ixrarix.mte.project.DataStore create_project(string file_path)
    {
      global::System.IntPtr cPtr = mte_csharpPINVOKE.create_project__SWIG_0(file_path);
      ixrarix.mte.project.DataStore ret = (cPtr == global::System.IntPtr.Zero) ? null : new ixrarix.mte.project.DataStore(cPtr, false);
      if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// The no-argument overload does no pending-exception check, so a null result is the only
    /// failure signal it can give.
    /// </summary>
    public static ixrarix.mte.project.DataStore create_project()
    {
      global::System.IntPtr cPtr = mte_csharpPINVOKE.create_project__SWIG_1();
      return (cPtr == global::System.IntPtr.Zero) ? null : new ixrarix.mte.project.DataStore(cPtr, false);
    }

    /// <summary>
    /// open_project and open_temp_project follow the same zero-to-null then pending-exception
    /// pattern as create_project with a path, each calling its own native entry point.
    /// </summary>
    public static ixrarix.mte.project.DataStore open_project(string file_path)
    {
      global::System.IntPtr cPtr = mte_csharpPINVOKE.open_project(file_path);
      ixrarix.mte.project.DataStore ret = (cPtr == global::System.IntPtr.Zero) ? null : new ixrarix.mte.project.DataStore(cPtr, false);
      if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public static ixrarix.mte.project.DataStore open_temp_project(string file_path)
    {
      global::System.IntPtr cPtr = mte_csharpPINVOKE.open_temp_project(file_path);
      ixrarix.mte.project.DataStore ret = (cPtr == global::System.IntPtr.Zero) ? null : new ixrarix.mte.project.DataStore(cPtr, false);
      if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// close_project passes the store handle and returns without a pending-exception check, so any
    /// error recorded here is not raised.
    /// </summary>
    public static void close_project(ixrarix.mte.project.DataStore store) {
      mte_csharpPINVOKE.close_project(ixrarix.mte.project.DataStore.getCPtr(store));
    }

    /// <summary>
    /// Both exe-name getters return native strings directly, with no pending-exception check.
    /// </summary>
    public static string get_apache_exe_name() {
      return mte_csharpPINVOKE.get_apache_exe_name();
    }

    public static string get_suncast_exe_name() {
      return mte_csharpPINVOKE.get_suncast_exe_name();
    }

    /// <summary>
    /// model_id is cast from Key to int. Because the method returns void, errors surface only
    /// through the pending-exception check.
    /// </summary>
    public static void export_building_summary(ixrarix.mte.project.DataStore store, ixrarix.mte.Key model_id, string output_folder)
    {
      mte_csharpPINVOKE.export_building_summary(ixrarix.mte.project.DataStore.getCPtr(store), (int)model_id, output_folder);
      if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// apply_variables_json passes a file path, while apply_variables below passes an in-memory
    /// ModifyActionVector handle. Both return the native bool once the pending-exception check
    /// passes.
    /// </summary>
    public static bool apply_variables_json(ixrarix.mte.project.DataStore store, ixrarix.mte.Key model_id, string json_variables_file)
    {
      bool ret = mte_csharpPINVOKE.apply_variables_json(ixrarix.mte.project.DataStore.getCPtr(store), (int)model_id, json_variables_file);
      if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public static bool apply_variables(ixrarix.mte.project.DataStore store, ixrarix.mte.Key model_id, ixrarix.std.ModifyActionVector actions)
    {
      bool ret = mte_csharpPINVOKE.apply_variables(ixrarix.mte.project.DataStore.getCPtr(store), (int)model_id, ixrarix.std.ModifyActionVector.getCPtr(actions));
      if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// to_string turns a version into text, and the from_string overloads below turn text into a
    /// new SemanticVersion wrapped with ownership true. That differs from the non-owning wrappers
    /// returned by the version properties.
    /// </summary>
    public static string to_string(ixrarix.mte.SemanticVersion ver)
    {
      string ret = mte_csharpPINVOKE.to_string(ixrarix.mte.SemanticVersion.getCPtr(ver));
      if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public static ixrarix.mte.SemanticVersion from_string(string str, char separator_char)
    {
      ixrarix.mte.SemanticVersion ret = new ixrarix.mte.SemanticVersion(mte_csharpPINVOKE.from_string__SWIG_0(str, separator_char), true);
      if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// Without a separator argument, this overload calls its own native variant (_1) rather than
    /// passing a fixed character, so the separator it uses is decided natively.
    /// </summary>
    public static ixrarix.mte.SemanticVersion from_string(string str)
    {
      ixrarix.mte.SemanticVersion ret = new ixrarix.mte.SemanticVersion(mte_csharpPINVOKE.from_string__SWIG_1(str), true);
      if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// The version handle is passed as is and the native bool returned. The suncast check below has
    /// the same shape.
    /// </summary>
    public static bool validate_apache_version(ixrarix.mte.SemanticVersion apache_version)
    {
      bool ret = mte_csharpPINVOKE.validate_apache_version(ixrarix.mte.SemanticVersion.getCPtr(apache_version));
      if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public static bool validate_suncast_version(ixrarix.mte.SemanticVersion suncast_version)
    {
      bool ret = mte_csharpPINVOKE.validate_suncast_version(ixrarix.mte.SemanticVersion.getCPtr(suncast_version));
      if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// All seven arguments are forwarded in order: the store and model handles, the folder, the
    /// version handle, the whitelist path and the two flags.
    /// </summary>
    public static bool export_apache_files(ixrarix.mte.project.DataStore store, ixrarix.mte.Key model_id, string sim_folder, ixrarix.mte.SemanticVersion apache_version, string building_whitelist_file, bool model_summary_json, bool merge_facets)
    {
      bool ret = mte_csharpPINVOKE.export_apache_files__SWIG_0(ixrarix.mte.project.DataStore.getCPtr(store), (int)model_id, sim_folder, ixrarix.mte.SemanticVersion.getCPtr(apache_version), building_whitelist_file, model_summary_json, merge_facets);
      if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// The six-argument overload leaves out merge_facets and calls the separate native variant _1.
    /// What value that variant uses for facet merging is decided natively.
    /// </summary>
    public static bool export_apache_files(ixrarix.mte.project.DataStore store, ixrarix.mte.Key model_id, string sim_folder, ixrarix.mte.SemanticVersion apache_version, string building_whitelist_file, bool model_summary_json)
    {
      bool ret = mte_csharpPINVOKE.export_apache_files__SWIG_1(ixrarix.mte.project.DataStore.getCPtr(store), (int)model_id, sim_folder, ixrarix.mte.SemanticVersion.getCPtr(apache_version), building_whitelist_file, model_summary_json);
      if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

  }

}
