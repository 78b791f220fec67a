// Stands in for the GlmSharp library: the double-precision vectors dvec2, dvec3 and dvec4 (fields x, y, z, w in
// that order; the enumerators yield the components in the same order).
using System.Collections;

namespace GlmSharp;

public struct dvec2 : IEquatable<dvec2>
{
    public double x;
    public double y;

    public dvec2(double x, double y)
    {
        this.x = x;
        this.y = y;
    }

    /// <summary>The z component of the 3D cross product of the two vectors.</summary>
    public static double Cross(dvec2 l, dvec2 r) => l.x * r.y - l.y * r.x;

    public static dvec2 operator -(dvec2 a, dvec2 b) => new(a.x - b.x, a.y - b.y);

    public bool Equals(dvec2 other) => x.Equals(other.x) && y.Equals(other.y);
    public override bool Equals(object? obj) => obj is dvec2 v && Equals(v);
    /// <summary>
    /// The hash comes from HashCode.Combine, which is seeded per process, so it changes between
    /// runs, unlike GlmSharp's dvec2 hash, which depends only on the components.
    /// </summary>
    public override int GetHashCode() => HashCode.Combine(x, y);
    public override string ToString() => $"{x}, {y}";
}

public struct dvec3 : IEquatable<dvec3>, IEnumerable<double>
{
    public double x;
    public double y;
    public double z;

    public dvec3(double x, double y, double z)
    {
        this.x = x;
        this.y = y;
        this.z = z;
    }

    public dvec3(double v) : this(v, v, v) { }

    public static dvec3 Zero => default;
    public static dvec3 MaxValue => new(double.MaxValue);
    public static dvec3 MinValue => new(double.MinValue);

    public double this[int index]
    {
        readonly get => index switch { 0 => x, 1 => y, 2 => z, _ => throw new ArgumentOutOfRangeException(nameof(index)) };
        set
        {
            switch (index)
            {
                case 0: x = value; break;
                case 1: y = value; break;
                case 2: z = value; break;
                default: throw new ArgumentOutOfRangeException(nameof(index));
            }
        }
    }

    public dvec2 xy => new(x, y);
    public swizzle_dvec3 swizzle => new(x, y, z);

    public static dvec3 Abs(dvec3 v) => new(Math.Abs(v.x), Math.Abs(v.y), Math.Abs(v.z));
    public static dvec3 Ceiling(dvec3 v) => new(Math.Ceiling(v.x), Math.Ceiling(v.y), Math.Ceiling(v.z));
    public static dvec3 Round(dvec3 v) => new(Math.Round(v.x), Math.Round(v.y), Math.Round(v.z));
    public static dvec3 Min(dvec3 a, dvec3 b) => new(Math.Min(a.x, b.x), Math.Min(a.y, b.y), Math.Min(a.z, b.z));
    public static dvec3 Max(dvec3 a, dvec3 b) => new(Math.Max(a.x, b.x), Math.Max(a.y, b.y), Math.Max(a.z, b.z));
    public static double Dot(dvec3 a, dvec3 b) => a.x * b.x + a.y * b.y + a.z * b.z;
    public static dvec3 Cross(dvec3 a, dvec3 b) => new(a.y * b.z - a.z * b.y, a.z * b.x - a.x * b.z, a.x * b.y - a.y * b.x);

    public static dvec3 operator -(dvec3 v) => new(-v.x, -v.y, -v.z);
    public static dvec3 operator +(dvec3 a, dvec3 b) => new(a.x + b.x, a.y + b.y, a.z + b.z);
    public static dvec3 operator +(dvec3 a, double s) => new(a.x + s, a.y + s, a.z + s);
    public static dvec3 operator -(dvec3 a, dvec3 b) => new(a.x - b.x, a.y - b.y, a.z - b.z);
    public static dvec3 operator *(dvec3 a, dvec3 b) => new(a.x * b.x, a.y * b.y, a.z * b.z);
    public static dvec3 operator *(dvec3 v, double s) => new(v.x * s, v.y * s, v.z * s);
    public static dvec3 operator *(double s, dvec3 v) => new(s * v.x, s * v.y, s * v.z);
    public static dvec3 operator /(dvec3 a, dvec3 b) => new(a.x / b.x, a.y / b.y, a.z / b.z);
    public static dvec3 operator /(dvec3 v, double s) => new(v.x / s, v.y / s, v.z / s);
    public static bvec3 operator <=(dvec3 a, dvec3 b) => new(a.x <= b.x, a.y <= b.y, a.z <= b.z);
    public static bvec3 operator >=(dvec3 a, dvec3 b) => new(a.x >= b.x, a.y >= b.y, a.z >= b.z);
    public static explicit operator ivec3(dvec3 v) => new((int)v.x, (int)v.y, (int)v.z);

    public static bool operator ==(dvec3 a, dvec3 b) => a.Equals(b);
    public static bool operator !=(dvec3 a, dvec3 b) => !a.Equals(b);
    public bool Equals(dvec3 other) => x.Equals(other.x) && y.Equals(other.y) && z.Equals(other.z);
    public override bool Equals(object? obj) => obj is dvec3 v && Equals(v);
    /// <summary>
    /// HashCode.Combine is seeded per process, so the same vector gets a different hash in each
    /// run. GlmSharp's own dvec3 hash depends only on the three components and stays the same
    /// across runs, so nothing that stores or compares these hashes between runs will match the
    /// library.
    /// </summary>
    public override int GetHashCode() => HashCode.Combine(x, y, z);
    public override string ToString() => ToString(", ");
    public string ToString(string separator) => string.Join(separator, x, y, z);
    public string ToString(string separator, string format) => string.Join(separator, x.ToString(format), y.ToString(format), z.ToString(format));

    public IEnumerator<double> GetEnumerator()
    {
        yield return x;
        yield return y;
        yield return z;
    }

    IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
}

/// <summary>Reordered copies of a dvec3 (reached through <c>dvec3.swizzle</c>).</summary>
public readonly struct swizzle_dvec3
{
    private readonly double x, y, z;

    public swizzle_dvec3(double x, double y, double z)
    {
        this.x = x;
        this.y = y;
        this.z = z;
    }

    public dvec3 xzy => new(x, z, y);
    public dvec3 yxz => new(y, x, z);
    public dvec3 yzx => new(y, z, x);
    public dvec3 zxy => new(z, x, y);
    public dvec3 zyx => new(z, y, x);
}

public struct dvec4 : IEquatable<dvec4>, IEnumerable<double>
{
    public double x;
    public double y;
    public double z;
    public double w;

    public dvec4(double x, double y, double z, double w)
    {
        this.x = x;
        this.y = y;
        this.z = z;
        this.w = w;
    }

    public dvec4(dvec3 xyz, double w) : this(xyz.x, xyz.y, xyz.z, w) { }

    public static dvec4 UnitX => new(1, 0, 0, 0);
    public static dvec4 UnitY => new(0, 1, 0, 0);
    public static dvec4 UnitZ => new(0, 0, 1, 0);
    public static dvec4 UnitW => new(0, 0, 0, 1);

    public dvec3 xyz => new(x, y, z);
    public double r { readonly get => x; set => x = value; }
    public double g { readonly get => y; set => y = value; }
    public double b { readonly get => z; set => z = value; }
    public double a { readonly get => w; set => w = value; }

    public static dvec4 operator -(dvec4 v) => new(-v.x, -v.y, -v.z, -v.w);

    public static bool operator ==(dvec4 a, dvec4 b) => a.Equals(b);
    public static bool operator !=(dvec4 a, dvec4 b) => !a.Equals(b);
    public bool Equals(dvec4 other) => x.Equals(other.x) && y.Equals(other.y) && z.Equals(other.z) && w.Equals(other.w);
    public override bool Equals(object? obj) => obj is dvec4 v && Equals(v);
    /// <summary>
    /// This hash is also seeded per process through HashCode.Combine, unlike GlmSharp's dvec4 hash,
    /// which depends only on the components.
    /// </summary>
    public override int GetHashCode() => HashCode.Combine(x, y, z, w);
    public override string ToString() => $"{x}, {y}, {z}, {w}";

    public IEnumerator<double> GetEnumerator()
    {
        yield return x;
        yield return y;
        yield return z;
        yield return w;
    }

    IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
}
