// Stands in for the GlmSharp library: the integer vectors ivec2, ivec3 and ivec4 (fields x, y, z, w in that
// order; callers index an ivec3's components through its memory).
namespace GlmSharp;

/// <summary>
/// ivec2 and ivec4 hold only fields and a constructor and override no ToString, so they print as
/// their type name, unlike GlmSharp, which lists the components; ivec3 carries only a subset of
/// GlmSharp's members.
/// </summary>
public struct ivec2
{
    public int x;
    public int y;

    public ivec2(int x, int y)
    {
        this.x = x;
        this.y = y;
    }
}

public struct ivec3 : IEquatable<ivec3>
{
    public int x;
    public int y;
    public int z;

    public ivec3(int x, int y, int z)
    {
        this.x = x;
        this.y = y;
        this.z = z;
    }

    public ivec3(int v) : this(v, v, v) { }

    public static ivec3 Zero => default;
    public static ivec3 Ones => new(1);
    public static ivec3 UnitX => new(1, 0, 0);
    public static ivec3 UnitY => new(0, 1, 0);
    public static ivec3 UnitZ => new(0, 0, 1);

    public int this[int index]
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

    /// <summary>
    /// Unlike GlmSharp, whose swizzle object offers every combination of components, this one
    /// offers just five reorderings of all three, so any other swizzle, such as xy or zzz, does not
    /// compile here.
    /// </summary>
    public swizzle_ivec3 swizzle => new(x, y, z);

    public void Deconstruct(out int x, out int y, out int z)
    {
        x = this.x;
        y = this.y;
        z = this.z;
    }

    public static ivec3 Min(ivec3 a, ivec3 b) => new(Math.Min(a.x, b.x), Math.Min(a.y, b.y), Math.Min(a.z, b.z));
    public static ivec3 Max(ivec3 a, ivec3 b) => new(Math.Max(a.x, b.x), Math.Max(a.y, b.y), Math.Max(a.z, b.z));
    public static ivec3 Abs(ivec3 v) => new(Math.Abs(v.x), Math.Abs(v.y), Math.Abs(v.z));
    public static int Dot(ivec3 a, ivec3 b) => a.x * b.x + a.y * b.y + a.z * b.z;
    public static bvec3 Equal(ivec3 a, ivec3 b) => new(a.x == b.x, a.y == b.y, a.z == b.z);

    public static ivec3 operator +(ivec3 a, ivec3 b) => new(a.x + b.x, a.y + b.y, a.z + b.z);
    public static ivec3 operator +(ivec3 a, int s) => new(a.x + s, a.y + s, a.z + s);
    public static ivec3 operator -(ivec3 a, ivec3 b) => new(a.x - b.x, a.y - b.y, a.z - b.z);
    public static ivec3 operator -(ivec3 a, int s) => new(a.x - s, a.y - s, a.z - s);
    public static ivec3 operator *(ivec3 v, int s) => new(v.x * s, v.y * s, v.z * s);
    public static ivec3 operator *(int s, ivec3 v) => new(s * v.x, s * v.y, s * v.z);
    public static ivec3 operator >>(ivec3 v, int s) => new(v.x >> s, v.y >> s, v.z >> s);
    public static bvec3 operator <(ivec3 a, ivec3 b) => new(a.x < b.x, a.y < b.y, a.z < b.z);
    public static bvec3 operator <=(ivec3 a, ivec3 b) => new(a.x <= b.x, a.y <= b.y, a.z <= b.z);
    public static bvec3 operator >(ivec3 a, ivec3 b) => new(a.x > b.x, a.y > b.y, a.z > b.z);
    public static bvec3 operator >=(ivec3 a, ivec3 b) => new(a.x >= b.x, a.y >= b.y, a.z >= b.z);
    public static implicit operator dvec3(ivec3 v) => new(v.x, v.y, v.z);
    public static implicit operator vec3(ivec3 v) => new(v.x, v.y, v.z);

    public static bool operator ==(ivec3 a, ivec3 b) => a.Equals(b);
    public static bool operator !=(ivec3 a, ivec3 b) => !a.Equals(b);
    public bool Equals(ivec3 other) => x == other.x && y == other.y && z == other.z;
    public override bool Equals(object? obj) => obj is ivec3 v && Equals(v);
    public override int GetHashCode() => HashCode.Combine(x, y, z);
    public override string ToString() => ToString(", ");
    public string ToString(string separator) => string.Join(separator, x, y, z);
}

/// <summary>Reordered copies of an ivec3 (reached through <c>ivec3.swizzle</c>).</summary>
public readonly struct swizzle_ivec3
{
    private readonly int x, y, z;

    public swizzle_ivec3(int x, int y, int z)
    {
        this.x = x;
        this.y = y;
        this.z = z;
    }

    public ivec3 xzy => new(x, z, y);
    public ivec3 yxz => new(y, x, z);
    public ivec3 yzx => new(y, z, x);
    public ivec3 zxy => new(z, x, y);
    public ivec3 zyx => new(z, y, x);
}

public struct ivec4
{
    public int x;
    public int y;
    public int z;
    public int w;

    public ivec4(int x, int y, int z, int w)
    {
        this.x = x;
        this.y = y;
        this.z = z;
        this.w = w;
    }
}
