// Stands in for the GlmSharp library: the single-precision vectors vec2, vec3 and vec4 (fields x, y, z, w in
// that order, so the layout matches the raw bytes world files hold).
using System.Collections;

namespace GlmSharp;

/// <summary>
/// Only part of GlmSharp's vector members exist here: vec3 has Count and enumeration but no
/// indexer, and vec4 has Equals without the == and != operators and cannot be enumerated, so code
/// using those members compiles against GlmSharp but not against these types.
/// </summary>
public struct vec2 : IEquatable<vec2>
{
    public float x;
    public float y;

    public vec2(float x, float y)
    {
        this.x = x;
        this.y = y;
    }

    public static bool operator ==(vec2 a, vec2 b) => a.Equals(b);
    public static bool operator !=(vec2 a, vec2 b) => !a.Equals(b);
    public bool Equals(vec2 other) => x.Equals(other.x) && y.Equals(other.y);
    public override bool Equals(object? obj) => obj is vec2 v && Equals(v);
    public override int GetHashCode() => HashCode.Combine(x, y);
    public override string ToString() => $"{x}, {y}";
}

public struct vec3 : IEquatable<vec3>, IEnumerable<float>
{
    public float x;
    public float y;
    public float z;

    public vec3(float x, float y, float z)
    {
        this.x = x;
        this.y = y;
        this.z = z;
    }

    public vec3(float[] c) : this(c, 0) { }
    public vec3(float[] c, int startIndex) : this(c[startIndex], c[startIndex + 1], c[startIndex + 2]) { }
    public vec3(vec4 v) : this(v.x, v.y, v.z) { }

    public static vec3 Zero => default;
    public static vec3 UnitX => new(1, 0, 0);
    public static vec3 UnitY => new(0, 1, 0);
    public static vec3 UnitZ => new(0, 0, 1);

    public int Count => 3;
    /// <summary>The vector scaled to length 1, or zero for the zero vector.</summary>
    public vec3 NormalizedSafe
    {
        get
        {
            var length = MathF.Sqrt(x * x + y * y + z * z);
            return length == 0 ? Zero : new(x / length, y / length, z / length);
        }
    }

    public static vec3 operator -(vec3 v) => new(-v.x, -v.y, -v.z);
    public static vec3 operator -(vec3 a, vec3 b) => new(a.x - b.x, a.y - b.y, a.z - b.z);
    public static implicit operator dvec3(vec3 v) => new(v.x, v.y, v.z);
    public static explicit operator vec3(dvec3 v) => new((float)v.x, (float)v.y, (float)v.z);

    public static bool operator ==(vec3 a, vec3 b) => a.Equals(b);
    public static bool operator !=(vec3 a, vec3 b) => !a.Equals(b);
    public bool Equals(vec3 other) => x.Equals(other.x) && y.Equals(other.y) && z.Equals(other.z);
    public override bool Equals(object? obj) => obj is vec3 v && Equals(v);
    public override int GetHashCode() => HashCode.Combine(x, y, z);
    public override string ToString() => $"{x}, {y}, {z}";

    public IEnumerator<float> GetEnumerator()
    {
        yield return x;
        yield return y;
        yield return z;
    }

    IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
}

public struct vec4 : IEquatable<vec4>
{
    public float x;
    public float y;
    public float z;
    public float w;

    public vec4(float x, float y, float z, float w)
    {
        this.x = x;
        this.y = y;
        this.z = z;
        this.w = w;
    }

    public vec4(vec3 xyz, float w) : this(xyz.x, xyz.y, xyz.z, w) { }

    public static vec4 Ones => new(1, 1, 1, 1);

    public vec3 xyz => new(x, y, z);
    public float r { readonly get => x; set => x = value; }
    public float g { readonly get => y; set => y = value; }
    public float b { readonly get => z; set => z = value; }
    public float a { readonly get => w; set => w = value; }

    public static explicit operator vec4(dvec4 v) => new((float)v.x, (float)v.y, (float)v.z, (float)v.w);

    public bool Equals(vec4 other) => x.Equals(other.x) && y.Equals(other.y) && z.Equals(other.z) && w.Equals(other.w);
    public override bool Equals(object? obj) => obj is vec4 v && Equals(v);
    public override int GetHashCode() => HashCode.Combine(x, y, z, w);
    public override string ToString() => $"{x}, {y}, {z}, {w}";
}
