using System.Collections.Immutable;
using Eltador.Cad.FlatWorld;
using GlmSharp;

namespace Eltador.BuildingPerformance.RoomDetection;

/// <summary>
/// Defines the transformation between the world coordinate system and the voxel coordinate system.
/// </summary>
public record WorldSpace
{
    /// <summary>
    /// Matrix that converts from WorldGraph coordinates into voxel coordinates,
    /// including the scaling by the voxel size and the shift to the grid origin.
    /// </summary>
    ///
    /// <remarks>
    /// This matrix exists because WorldGraph uses a right-handed coordinate system where Y points up,
    /// while the voxel space uses Z as the up axis for simpler 3D grid computations.
    /// </remarks>
    public dmat4 WorldGraphToVoxel { get; }

    /// <summary>
    /// Matrix that converts voxel coordinates back into WorldGraph space.
    /// </summary>
    public dmat4 VoxelToWorldGraph { get; }

    /// <summary>
    /// Matrix that converts from voxel coordinates into MTE coordinate space.
    /// </summary>
    public dmat4 VoxelToMte { get; }

    /// <summary>
    /// Size of each voxel in world units (typically meters).
    /// </summary>
    public double VoxelSize { get; }

    /// <summary>
    /// Size of the world bounds in voxel units, calculated by dividing the world size by voxel size.
    /// </summary>
    public dvec3 WorldSizeInVoxels { get; }

    /// <summary>
    /// Minimum bounds of the world in world coordinates.
    /// </summary>
    public dvec3 WorldBoundsMin { get; }

    /// <summary>
    /// Size of the world bounds in world units.
    /// </summary>
    public dvec3 WorldSize { get; }

    /// <summary>
    /// worldMin and worldSize are in WorldGraph (Y-up) coordinates; voxelSize must be nonzero
    /// because every conversion divides by it.
    /// </summary>
    public WorldSpace(dvec3 worldMin, dvec3 worldSize, double voxelSize)
    {
        WorldBoundsMin = worldMin;
        WorldSize = worldSize;

        // Convert from a Y-up coordinate system to Z-up coordinate system.
        // Use mte axis orientation: x right, y backwards, z up.
        var modifiedMin = new dvec3(worldMin.x, worldMin.z, -(worldMin.y + worldSize.y)); // Swap y and z axes to convert X->X Y->Z Z->-Y
        
        var voxelShift = modifiedMin / voxelSize;

        // The matrix is read right to left: rotate first, then scale to voxel units, then shift so
        // that the grid origin maps to zero.
        WorldGraphToVoxel =
            dmat4.Translate(-voxelShift) *
            dmat4.Scale(1.0 / voxelSize) *
            WorldGraphToVoxelRot;

        // We can not just return WorldGraphToVoxel.Inverse() since graph to grid scene contains translation back to graph specific offsets, but remaining scaling is denominated in grid size.
        VoxelToWorldGraph =
            dmat4.Scale(voxelSize) *
            VoxelToWorldGraphRot *
            dmat4.Translate(voxelShift);

        VoxelSize = voxelSize;
        // Only y and z are swapped here, with no sign change, because this is a size rather than a
        // position.
        WorldSizeInVoxels = new dvec3(worldSize.x, worldSize.z, worldSize.y) / voxelSize;

        VoxelToMte = WorldGraphToMteRot * VoxelToWorldGraph;
    }

    public dvec3 GetGridOriginInVoxels()
    {
        // Column3 holds the translation, which takes the grid's origin to zero; negated, it is
        // where that origin lies, in voxels, on the voxel axes.
        return -WorldGraphToVoxel.Column3.xyz;
    }

    /// <summary>
    /// Rotation from WorldGraph axes to voxel axes, mapping (x, y, z) to (x, z, -y).
    /// Inverse of <see cref="VoxelToWorldGraphRot"/>.
    /// </summary>
    private static readonly dmat4 WorldGraphToVoxelRot = new dmat4(
        dvec4.UnitX,
        -dvec4.UnitZ,
        dvec4.UnitY,
        dvec4.UnitW
    );

    /// <summary>
    /// Rotation from voxel axes back to WorldGraph axes. Inverse of <see cref="WorldGraphToVoxelRot"/>.
    /// </summary>
    private static readonly dmat4 VoxelToWorldGraphRot = new dmat4(
        dvec4.UnitX,
        dvec4.UnitZ,
        -dvec4.UnitY,
        dvec4.UnitW
    );

    /// <summary>
    /// This has the same entries as VoxelToWorldGraphRot; VoxelToMte applies it after mapping voxel
    /// coordinates back into WorldGraph space.
    /// </summary>
    private static readonly dmat4 WorldGraphToMteRot = new dmat4(
        dvec4.UnitX,
        dvec4.UnitZ,
        -dvec4.UnitY,
        dvec4.UnitW
    );
}
