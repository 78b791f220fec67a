using GlmSharp;

namespace ImmutableCollections;

/// <summary>
/// A 4x4 matrix held as its upper 4x3 chunk; the bottom row of an affine transform is implied.
/// </summary>
public readonly struct ChunkedMat4(mat4x3 chunk)
{
    public mat4 ConsolidateCopy() => new(
        chunk.m00, chunk.m01, chunk.m02, 0,
        chunk.m10, chunk.m11, chunk.m12, 0,
        chunk.m20, chunk.m21, chunk.m22, 0,
        chunk.m30, chunk.m31, chunk.m32, 1);
}
