// Stands in for the GlmSharp library: the quaternions quat and dquat (fields x, y, z, w in that order; dquat
// enumerates them in the same order).
using System.Collections;

namespace GlmSharp;

/// <summary>
/// quat holds only fields and a constructor and overrides no ToString, so it prints as its type
/// name, unlike GlmSharp's quaternion, which lists x, y, z and w.
/// </summary>
public struct quat
{
    public float x;
    public float y;
    public float z;
    public float w;

    public quat(float x, float y, float z, float w)
    {
        this.x = x;
        this.y = y;
        this.z = z;
        this.w = w;
    }
}

public struct dquat : IEquatable<dquat>, IEnumerable<double>
{
    public double x;
    public double y;
    public double z;
    public double w;

    public dquat(double x, double y, double z, double w)
    {
        this.x = x;
        this.y = y;
        this.z = z;
        this.w = w;
    }

    public static explicit operator quat(dquat q) => new((float)q.x, (float)q.y, (float)q.z, (float)q.w);

    public static bool operator ==(dquat a, dquat b) => a.Equals(b);
    public static bool operator !=(dquat a, dquat b) => !a.Equals(b);
    public bool Equals(dquat other) => x.Equals(other.x) && y.Equals(other.y) && z.Equals(other.z) && w.Equals(other.w);
    public override bool Equals(object? obj) => obj is dquat q && Equals(q);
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
