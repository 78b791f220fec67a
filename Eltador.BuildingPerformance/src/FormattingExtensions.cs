/*
 * Helpers for GlmSharp vectors and matrices: short space-separated text forms, per-component steps
 * to the neighbouring double, component products, and transformation of single points or point
 * sets by a 4x4 matrix. Points are treated as positions with w = 1, and only xyz of the result is
 * kept, with no division by w.
 */
using System.Collections.Immutable;
using System.Runtime.InteropServices;
using GlmSharp;

namespace Eltador.BuildingPerformance;

public static class FormattingExtensions
{
   /// <summary>
   /// Two decimals per component in the current culture's number format, e.g. (1, 2.5, 3) gives
   /// "1.00 2.50 3.00".
   /// </summary>
   public static string Fx(this dvec3 d) => d.ToString(separator: " ", format: "F2");
   public static string Fx(this ivec3 d) => d.ToString(separator: " ");
   public static dvec3 BitIncrement(this dvec3 d) => new(x: double.BitIncrement(d.x), y: double.BitIncrement(d.y), z: double.BitIncrement(d.z));
   public static dvec3 BitDecrement(this dvec3 d) => new(x: double.BitDecrement(d.x), y: double.BitDecrement(d.y), z: double.BitDecrement(d.z));

   public static int Product(this ivec3 v) => v.x * v.y * v.z;
   public static double Product(this dvec3 v) => v.x * v.y * v.z;
   public static int Product(this ivec2 v) => v.x * v.y;
   public static double Product(this dvec2 v) => v.x * v.y;

   public static dvec3 ApplyTo(this dmat4 mat, dvec3 point) => (mat * new dvec4(xyz: point, w: 1)).xyz;
   public static dvec3 ApplyTo(this dmat4 mat, vec3 point) => mat.ApplyTo((dvec3)point);

   public static ImmutableArray<dvec3> ApplyTo(this dmat4 mat, ImmutableArray<dvec3> points)
   {
      var result = new dvec3[points.Length];
      for (var i = 0; i < points.Length; i++)
         result[i] = mat.ApplyTo(point: points[i]);

      // The array is wrapped rather than copied, which holds because result is never exposed
      // anywhere else.
      return ImmutableCollectionsMarshal.AsImmutableArray(array: result);
   }

   /// <summary>
   /// Overwrites the caller's array in place and returns that same array.
   /// </summary>
   public static dvec3[] ApplyInline(this dmat4 mat, dvec3[] points)
   {
      for (var i = 0; i < points.Length; i++)
         points[i] = (mat * new dvec4(xyz: points[i], w: 1)).xyz;

      return points;
   }
}
