using System;
using GlmSharp;

namespace Eltador.BuildingPerformance.RoomDetection;


/// <summary>
/// A 3-dimensional grid of voxels.
/// </summary>
public sealed class VoxelGrid<T>
{
    /// <summary>
    /// Linear memory buffer stored according to C style ordering: deepest iteration is the last index.
    /// </summary>
    public readonly T[] Buffer;

    /// <summary>
    /// The actual size of the grid.
    /// Note that this might not be the same as the size of the buffer due to padding.
    /// </summary>
    public readonly ivec3 Size;

    public VoxelGrid(VoxelGrid<T> other)
    {
        Size = other.Size;
        // The new grid gets its own buffer, so writes to either grid never reach the other.
        Buffer = new T[other.Buffer.Length];
        Array.Copy(other.Buffer, Buffer, Buffer.Length);
    }

    public VoxelGrid(ivec3 size)
    {
        Size = size;
        // A zero or negative component makes the product non-positive, giving an empty buffer or a
        // failed allocation.
        Buffer = new T[size.Product()];
    }

    public VoxelGrid(ivec3 size, T initialValue) : this(size)
    {
        Array.Fill(Buffer, initialValue);
    }

    public ref T this[int x, int y, int z] => ref Buffer[GetIndex(x, y, z)];

    public int GetIndex(int x, int y, int z)
    {
        // X varies fastest: in a 4x3 plane, (1, 2, 1) lands at (1*3 + 2)*4 + 1 = 21.
        return (z * Size.y + y) * Size.x + x;
    }
}
