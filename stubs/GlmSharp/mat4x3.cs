// Stands in for the GlmSharp library: mat4x3, four columns of three rows (fields m<column><row>, column-major).
namespace GlmSharp;

public struct mat4x3
{
    public float m00, m01, m02;
    public float m10, m11, m12;
    public float m20, m21, m22;
    public float m30, m31, m32;

    public mat4x3(float m00, float m01, float m02, float m10, float m11, float m12,
        float m20, float m21, float m22, float m30, float m31, float m32)
    {
        this.m00 = m00; this.m01 = m01; this.m02 = m02;
        this.m10 = m10; this.m11 = m11; this.m12 = m12;
        this.m20 = m20; this.m21 = m21; this.m22 = m22;
        this.m30 = m30; this.m31 = m31; this.m32 = m32;
    }
}
