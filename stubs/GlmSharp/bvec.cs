// Stands in for the GlmSharp library: the boolean vectors bvec2, bvec3 and bvec4 (fields x, y, z, w in that order).
namespace GlmSharp;

public struct bvec2
{
    public bool x;
    public bool y;

    public bvec2(bool x, bool y)
    {
        this.x = x;
        this.y = y;
    }
}

public struct bvec3 : IEquatable<bvec3>
{
    public bool x;
    public bool y;
    public bool z;

    public bvec3(bool x, bool y, bool z)
    {
        this.x = x;
        this.y = y;
        this.z = z;
    }

    public static bvec3 Ones => new(true, true, true);

    public bool Any => x || y || z;

    public static bool operator ==(bvec3 a, bvec3 b) => a.Equals(b);
    public static bool operator !=(bvec3 a, bvec3 b) => !a.Equals(b);
    public bool Equals(bvec3 other) => x == other.x && y == other.y && z == other.z;
    public override bool Equals(object? obj) => obj is bvec3 v && Equals(v);
    /// <summary>
    /// HashCode.Combine is seeded per process, so this hash varies between runs; GlmSharp's bvec3
    /// hash depends only on the components.
    /// </summary>
    public override int GetHashCode() => HashCode.Combine(x, y, z);
    public override string ToString() => $"{x}, {y}, {z}";
}

public struct bvec4
{
    public bool x;
    public bool y;
    public bool z;
    public bool w;

    public bvec4(bool x, bool y, bool z, bool w)
    {
        this.x = x;
        this.y = y;
        this.z = z;
        this.w = w;
    }
}
