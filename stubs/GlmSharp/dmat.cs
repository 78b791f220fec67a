// Stands in for the GlmSharp library: the double-precision matrices dmat4 and dmat3. Column-major fields
// m<column><row> in that order in memory (world files store a dmat4 as its 16 raw doubles).
using System.Collections;

namespace GlmSharp;

public struct dmat4
{
    public double m00, m01, m02, m03;
    public double m10, m11, m12, m13;
    public double m20, m21, m22, m23;
    public double m30, m31, m32, m33;

    public dmat4(double m00, double m01, double m02, double m03, double m10, double m11, double m12, double m13,
        double m20, double m21, double m22, double m23, double m30, double m31, double m32, double m33)
    {
        this.m00 = m00; this.m01 = m01; this.m02 = m02; this.m03 = m03;
        this.m10 = m10; this.m11 = m11; this.m12 = m12; this.m13 = m13;
        this.m20 = m20; this.m21 = m21; this.m22 = m22; this.m23 = m23;
        this.m30 = m30; this.m31 = m31; this.m32 = m32; this.m33 = m33;
    }

    public dmat4(dvec4 c0, dvec4 c1, dvec4 c2, dvec4 c3)
        : this(c0.x, c0.y, c0.z, c0.w, c1.x, c1.y, c1.z, c1.w, c2.x, c2.y, c2.z, c2.w, c3.x, c3.y, c3.z, c3.w) { }

    public static dmat4 Identity => new(dvec4.UnitX, dvec4.UnitY, dvec4.UnitZ, dvec4.UnitW);

    public static dmat4 Translate(dvec3 v) => new(dvec4.UnitX, dvec4.UnitY, dvec4.UnitZ, new dvec4(v, 1));

    public static dmat4 Scale(double s) => new(s, 0, 0, 0, 0, s, 0, 0, 0, 0, s, 0, 0, 0, 0, 1);

    public dvec4 Column0 => new(m00, m01, m02, m03);
    public dvec4 Column1 => new(m10, m11, m12, m13);
    public dvec4 Column2 => new(m20, m21, m22, m23);
    public dvec4 Column3 => new(m30, m31, m32, m33);

    public static dvec4 operator *(dmat4 m, dvec4 v) => new(
        m.m00 * v.x + m.m10 * v.y + m.m20 * v.z + m.m30 * v.w,
        m.m01 * v.x + m.m11 * v.y + m.m21 * v.z + m.m31 * v.w,
        m.m02 * v.x + m.m12 * v.y + m.m22 * v.z + m.m32 * v.w,
        m.m03 * v.x + m.m13 * v.y + m.m23 * v.z + m.m33 * v.w);

    /// <summary>Applies r first, then l: each column of the result is l times the matching column of r.</summary>
    public static dmat4 operator *(dmat4 l, dmat4 r) => new(l * r.Column0, l * r.Column1, l * r.Column2, l * r.Column3);
}

public struct dmat3 : IEnumerable<double>
{
    public double m00, m01, m02;
    public double m10, m11, m12;
    public double m20, m21, m22;

    public dmat3(double m00, double m01, double m02, double m10, double m11, double m12, double m20, double m21, double m22)
    {
        this.m00 = m00; this.m01 = m01; this.m02 = m02;
        this.m10 = m10; this.m11 = m11; this.m12 = m12;
        this.m20 = m20; this.m21 = m21; this.m22 = m22;
    }

    public static dmat3 Identity => new(1, 0, 0, 0, 1, 0, 0, 0, 1);

    public IEnumerator<double> GetEnumerator()
    {
        yield return m00; yield return m01; yield return m02;
        yield return m10; yield return m11; yield return m12;
        yield return m20; yield return m21; yield return m22;
    }

    IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
}
