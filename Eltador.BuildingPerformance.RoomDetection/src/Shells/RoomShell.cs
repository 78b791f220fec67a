using Eltador.BuildingPerformance.RoomDetection.Common;
using GlmSharp;
using System.Collections.Immutable;

namespace Eltador.BuildingPerformance.RoomDetection.Shells;

/// <summary>
/// Describes a rectilinear room shell made up of connected surfaces, used to evaluate room attributes like floor and cooling areas.
/// </summary>
public readonly record struct RoomShell(ImmutableArray<Surface> Surfaces, ImmutableArray<ImmutableArray<Surface>> Hollows)
{
    private const double VoxelSize = WorldAnalyzer.VoxelSize;
    private const double VoxelArea = VoxelSize * VoxelSize;
    private const double VoxelVolume = VoxelArea * VoxelSize;

    public dvec3 GetCenterOfGravity()
    {
        var volume = dvec3.Zero;
        var weightedVolume = dvec3.Zero;
        foreach (var surface in Surfaces)
        {
            // The area times the normal; summing its product with one vertex over a closed shell
            // gives the enclosed volume on every axis (divergence theorem), which the asserts
            // check.
            var faceVolume = surface.SurfaceArea.Total * (dvec3)surface.Normal;
            weightedVolume += faceVolume * surface.Vertices[0] * surface.Vertices[0];
            volume += faceVolume * surface.Vertices[0];
        }
        Contract.Assert(Math.Abs(volume.x - volume.z) < 1e-6);
        Contract.Assert(Math.Abs(volume.y - volume.z) < 1e-6);

        // 0.5 = 0.25 (performed 2 multiplications) * 2 (3D area)
        return 0.5 * weightedVolume / volume;
    }

    /// <summary>
    /// The total area of all surfaces of the room.
    /// </summary>
    public double GetArea() => Surfaces.Sum(s => s.SurfaceArea.Total) * VoxelArea;

    /// <returns>The total floor area.</returns>
    public double GetFloorArea() => Surfaces.Where(s => s.Direction == Direction.Up).Sum(s => s.SurfaceArea.Total) * VoxelArea;

    /// <returns>The height of the room (excluding the floor slab)</returns>
    public double GetHeight() => GetVolume() / GetFloorArea();

    /// <returns>The area of all the external walls.</returns>
    public double GetExternalWallArea() => Surfaces.Where(s => s.Direction is not (Direction.Up or Direction.Down)).Sum(s => s.SurfaceArea.External) * VoxelArea;

    /// <returns>The area of all external glazings, including doors.</returns>
    public double GetExternalGlazingArea() => Surfaces.Sum(s => s.OpeningArea.External) * VoxelArea;

    /// <returns>The gross volume of the room.</returns>
    public double GetVolume() => Surfaces.Where(s => s.Direction is Direction.Up or Direction.Down).Sum(s => s.SurfaceArea.Total * s.Normal.z * s.Vertices[0].z) * VoxelVolume;
}
