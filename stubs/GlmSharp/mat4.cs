// Stands in for the GlmSharp library: the single-precision matrices mat4 and mat3. Column-major fields m<column><row>
// (m00, m01, m02, m03, m10, ...), in that order in memory; vectors are columns, so m30, m31, m32 hold a translation.
using System.Collections;
using System.Runtime.CompilerServices;

namespace GlmSharp;

/// <summary>
/// Neither matrix overrides ToString, so each prints as its type name where GlmSharp lists the
/// fields; mat4 has Count and an indexer without implementing IEnumerable&lt;float&gt; as
/// GlmSharp's does, and mat3 enumerates but has no indexer, so code enumerating a mat4 or indexing
/// a mat3 does not compile here.
/// </summary>
public struct mat4 : IEquatable<mat4>
{
    public float m00, m01, m02, m03;
    public float m10, m11, m12, m13;
    public float m20, m21, m22, m23;
    public float m30, m31, m32, m33;

    public mat4(float m00, float m01, float m02, float m03, float m10, float m11, float m12, float m13,
        float m20, float m21, float m22, float m23, float m30, float m31, float m32, float m33)
    {
        this.m00 = m00; this.m01 = m01; this.m02 = m02; this.m03 = m03;
        this.m10 = m10; this.m11 = m11; this.m12 = m12; this.m13 = m13;
        this.m20 = m20; this.m21 = m21; this.m22 = m22; this.m23 = m23;
        this.m30 = m30; this.m31 = m31; this.m32 = m32; this.m33 = m33;
    }

    /// <summary>Columns c0, c1, c2 as the rotation/scale part; no translation.</summary>
    public mat4(vec3 c0, vec3 c1, vec3 c2) : this(c0, c1, c2, vec3.Zero) { }

    /// <summary>Columns c0, c1, c2 as the rotation/scale part and c3 as the translation.</summary>
    public mat4(vec3 c0, vec3 c1, vec3 c2, vec3 c3)
        : this(c0.x, c0.y, c0.z, 0, c1.x, c1.y, c1.z, 0, c2.x, c2.y, c2.z, 0, c3.x, c3.y, c3.z, 1) { }

    public static mat4 Identity => new(1, 0, 0, 0, 0, 1, 0, 0, 0, 0, 1, 0, 0, 0, 0, 1);

    public static mat4 Translate(vec3 v)
    {
        var m = Identity;
        m.m30 = v.x;
        m.m31 = v.y;
        m.m32 = v.z;
        return m;
    }

    /// <summary>Number of fields (16); <see cref="this[int]"/> reads them in declaration order.</summary>
    public int Count => 16;

    public float this[int index]
    {
        get => (uint)index < 16 ? Unsafe.Add(ref m00, index) : throw new ArgumentOutOfRangeException(nameof(index));
        set
        {
            if ((uint)index >= 16) throw new ArgumentOutOfRangeException(nameof(index));
            Unsafe.Add(ref m00, index) = value;
        }
    }

    public vec4 Column0 => new(m00, m01, m02, m03);
    public vec4 Column1 => new(m10, m11, m12, m13);
    public vec4 Column2 => new(m20, m21, m22, m23);
    public vec4 Column3 => new(m30, m31, m32, m33);

    /// <summary>The inverse matrix (Gauss-Jordan elimination with partial pivoting).</summary>
    public mat4 Inverse
    {
        get
        {
            // a[row, col] holds this matrix on the left and the identity on the right.
            var a = new double[4, 8];
            for (var c = 0; c < 4; c++)
            {
                for (var r = 0; r < 4; r++)
                    a[r, c] = this[c * 4 + r];
                a[c, 4 + c] = 1;
            }

            for (var c = 0; c < 4; c++)
            {
                var pivot = c;
                for (var r = c + 1; r < 4; r++)
                    if (Math.Abs(a[r, c]) > Math.Abs(a[pivot, c]))
                        pivot = r;
                for (var k = 0; k < 8; k++)
                    (a[c, k], a[pivot, k]) = (a[pivot, k], a[c, k]);

                var p = a[c, c];
                for (var k = 0; k < 8; k++)
                    a[c, k] /= p;
                for (var r = 0; r < 4; r++)
                {
                    if (r == c) continue;
                    var f = a[r, c];
                    for (var k = 0; k < 8; k++)
                        a[r, k] -= f * a[c, k];
                }
            }

            var result = new mat4();
            for (var c = 0; c < 4; c++)
                for (var r = 0; r < 4; r++)
                    result[c * 4 + r] = (float)a[r, 4 + c];
            return result;
        }
    }

    public static mat4 operator *(mat4 l, mat4 r)
    {
        var m = new mat4();
        for (var c = 0; c < 4; c++)
            for (var row = 0; row < 4; row++)
            {
                var s = 0f;
                for (var k = 0; k < 4; k++)
                    s += l[k * 4 + row] * r[c * 4 + k];
                m[c * 4 + row] = s;
            }
        return m;
    }

    public static mat4 operator -(mat4 l, mat4 r)
    {
        var m = new mat4();
        for (var i = 0; i < 16; i++)
            m[i] = l[i] - r[i];
        return m;
    }

    public static bool operator ==(mat4 a, mat4 b) => a.Equals(b);
    public static bool operator !=(mat4 a, mat4 b) => !a.Equals(b);

    public bool Equals(mat4 other)
    {
        for (var i = 0; i < 16; i++)
            if (!this[i].Equals(other[i]))
                return false;
        return true;
    }

    public override bool Equals(object? obj) => obj is mat4 m && Equals(m);

    public override int GetHashCode()
    {
        var hash = new HashCode();
        for (var i = 0; i < 16; i++)
            hash.Add(this[i]);
        return hash.ToHashCode();
    }
}

public struct mat3 : IEnumerable<float>
{
    public float m00, m01, m02;
    public float m10, m11, m12;
    public float m20, m21, m22;

    public mat3(float m00, float m01, float m02, float m10, float m11, float m12, float m20, float m21, float m22)
    {
        this.m00 = m00; this.m01 = m01; this.m02 = m02;
        this.m10 = m10; this.m11 = m11; this.m12 = m12;
        this.m20 = m20; this.m21 = m21; this.m22 = m22;
    }

    /// <summary>The upper-left 3x3 part (rotation and scale) of m.</summary>
    public mat3(mat4 m) : this(m.m00, m.m01, m.m02, m.m10, m.m11, m.m12, m.m20, m.m21, m.m22) { }

    public IEnumerator<float> GetEnumerator()
    {
        yield return m00; yield return m01; yield return m02;
        yield return m10; yield return m11; yield return m12;
        yield return m20; yield return m21; yield return m22;
    }

    IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
}
