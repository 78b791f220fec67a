namespace Eltador.BuildingPerformance.RoomDetection;

using System;
using GlmSharp;

/// <summary>
/// A 3-dimensional grid of bolean voxels.
/// </summary>
/// <remarks>
/// Stored densely by using packed bit-fields.
/// </remarks>
public sealed class VoxelBitGrid
{
    // Constants for bit manipulation
    const int ElemExp = 6; // 2^6 = 64, the number of bits in a ulong
    /// <summary>
    /// 64 voxels are packed into each ulong.
    /// </summary>
    const int ElemBits = 1 << ElemExp;

    /// <summary>
    /// Linear memory buffer stored according to C style ordering: deepest iteration is the last index.
    /// </summary>
    public readonly ulong[] Buffer;

    /// <summary>
    /// The actual size of the grid.
    /// Note that this might not be the same as the size of the buffer due to packing.
    /// </summary>
    public readonly ivec3 Size;

    public VoxelBitGrid(VoxelBitGrid other)
    {
        Size = other.Size;
        Buffer = new ulong[other.Buffer.Length];
        Array.Copy(other.Buffer, Buffer, Buffer.Length);
    }

    public VoxelBitGrid(ivec3 size, bool initialValue = false)
    {
        Size = size;
        // One spare word is always added, so a 10x10x10 grid of 1000 bits uses 1000/64 + 1 = 16
        // words.
        Buffer = new ulong[size.Product() / ElemBits + 1];
        if (initialValue)
        {
            Array.Fill(Buffer, ulong.MaxValue);
        }
    }

    public bool this[int x, int y, int z]
    {
        get
        {
            var (i, b) = GetIndex(x, y, z);
            return (Buffer[i] & b) != 0;
        }
        set
        {
            var (i, b) = GetIndex(x, y, z);
            ref ulong e = ref Buffer[i];
            if (value)
            {
                e |= b;
            }
            else
            {
                e &= ~b;
            }
        }
    }

    public (int index, ulong mask) GetIndex(int x, int y, int z)
    {
        var i = (z * Size.y + y) * Size.x + x;
        // The shift count is the full linear index; C# masks a ulong shift to its low six bits,
        // which selects the bit within its word.
        return (i >> ElemExp, 1UL << i);
    }
}
