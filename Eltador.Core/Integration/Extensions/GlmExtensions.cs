/*
 * Casts each double element to float in the same position. Digits beyond float precision are lost,
 * and out-of-range values become infinity.
 */
using GlmSharp;

namespace Eltador.Integration.Extensions;

public static class GlmExtensions
{
    public static mat4 ToFloatMat4(this dmat4 m) => new mat4(
        (float)m.m00, (float)m.m01, (float)m.m02, (float)m.m03,
        (float)m.m10, (float)m.m11, (float)m.m12, (float)m.m13,
        (float)m.m20, (float)m.m21, (float)m.m22, (float)m.m23,
        (float)m.m30, (float)m.m31, (float)m.m32, (float)m.m33);
}
