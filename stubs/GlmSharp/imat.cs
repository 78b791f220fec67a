// Stands in for the GlmSharp library: the integer and boolean matrices imat3, imat4, bmat3 and bmat4 (column-major
// fields m<column><row> in that order). Only the JSON converters use them, so they hold just fields and constructors.
namespace GlmSharp;

/// <summary>
/// None of these four types overrides ToString or carries GlmSharp's operators and static members,
/// so printing one gives only its type name instead of the field values GlmSharp lists, and
/// operators on them do not compile here.
/// </summary>
public struct imat3
{
    public int m00, m01, m02;
    public int m10, m11, m12;
    public int m20, m21, m22;

    public imat3(int m00, int m01, int m02, int m10, int m11, int m12, int m20, int m21, int m22)
    {
        this.m00 = m00; this.m01 = m01; this.m02 = m02;
        this.m10 = m10; this.m11 = m11; this.m12 = m12;
        this.m20 = m20; this.m21 = m21; this.m22 = m22;
    }
}

public struct imat4
{
    public int m00, m01, m02, m03;
    public int m10, m11, m12, m13;
    public int m20, m21, m22, m23;
    public int m30, m31, m32, m33;

    public imat4(int m00, int m01, int m02, int m03, int m10, int m11, int m12, int m13,
        int m20, int m21, int m22, int m23, int m30, int m31, int m32, int m33)
    {
        this.m00 = m00; this.m01 = m01; this.m02 = m02; this.m03 = m03;
        this.m10 = m10; this.m11 = m11; this.m12 = m12; this.m13 = m13;
        this.m20 = m20; this.m21 = m21; this.m22 = m22; this.m23 = m23;
        this.m30 = m30; this.m31 = m31; this.m32 = m32; this.m33 = m33;
    }
}

public struct bmat3
{
    public bool m00, m01, m02;
    public bool m10, m11, m12;
    public bool m20, m21, m22;

    public bmat3(bool m00, bool m01, bool m02, bool m10, bool m11, bool m12, bool m20, bool m21, bool m22)
    {
        this.m00 = m00; this.m01 = m01; this.m02 = m02;
        this.m10 = m10; this.m11 = m11; this.m12 = m12;
        this.m20 = m20; this.m21 = m21; this.m22 = m22;
    }
}

public struct bmat4
{
    public bool m00, m01, m02, m03;
    public bool m10, m11, m12, m13;
    public bool m20, m21, m22, m23;
    public bool m30, m31, m32, m33;

    public bmat4(bool m00, bool m01, bool m02, bool m03, bool m10, bool m11, bool m12, bool m13,
        bool m20, bool m21, bool m22, bool m23, bool m30, bool m31, bool m32, bool m33)
    {
        this.m00 = m00; this.m01 = m01; this.m02 = m02; this.m03 = m03;
        this.m10 = m10; this.m11 = m11; this.m12 = m12; this.m13 = m13;
        this.m20 = m20; this.m21 = m21; this.m22 = m22; this.m23 = m23;
        this.m30 = m30; this.m31 = m31; this.m32 = m32; this.m33 = m33;
    }
}
