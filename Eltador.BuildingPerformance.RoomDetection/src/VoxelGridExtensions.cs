/*
 * Builds views that clip a voxel grid to a box, and runs whole-view routines on them: copying,
 * printing one XY layer, and drawing a box outline. Each view indexes in local coordinates shifted
 * by its Bounds.Min into the underlying grid, so views made here share that grid rather than copy
 * it.
 */
namespace Eltador.BuildingPerformance.RoomDetection;

using System;
using GlmSharp;
using System.Text;
using System.Runtime.CompilerServices;

/// <summary>
/// Extension methods for voxel grids clipped to <see cref="IntBox"/>es.
/// </summary>
public static class VoxelGridExtensions
{
	public static VoxelBitGridView GetView(this VoxelBitGrid grid, IntBox bounds) => new(grid, bounds);

	public static VoxelGridView<T> GetView<T>(this VoxelGrid<T> grid, IntBox bounds) => new(grid, bounds);

	/// <summary>
	/// Creates a new view, offset by the parents view.
	/// </summary>
	public static VoxelGridView<T> GetView<T>(this VoxelGridView<T> grid, IntBox bounds)
	{
		// The given bounds are relative to the parent view, so parent Min (2,2,2) and bounds Min
		// (1,0,0) give a view starting at (3,2,2) in the grid.
		return new(grid.Grid, bounds.Translate(grid.Bounds.Min));
	}

	public static VoxelGridView<T> GetView<T>(this VoxelGrid<T> grid) => GetView(grid, ivec3.Zero);

	public static VoxelBitGridView GetView(this VoxelBitGrid grid) => GetView(grid, ivec3.Zero);

	public static VoxelGridView<T> GetView<T>(this VoxelGrid<T> grid, ivec3 offset) => new(grid, IntBox.FromSize(offset, grid.Size));

	public static VoxelBitGridView GetView(this VoxelBitGrid grid, ivec3 offset) => new(grid, IntBox.FromSize(offset, grid.Size));

	public static VoxelBitGridView Grow(this VoxelBitGridView grid, int offset) => new(grid.Grid, grid.Bounds.Grow(offset));

	public static VoxelGridView<T> Grow<T>(this VoxelGridView<T> grid, int offset) => new(grid.Grid, grid.Bounds.Grow(offset));

	// doesn't support copying between different sized grids due to the need for checks, which is too costly in such a low level context
	public static void CopyTo<T>(this VoxelGridView<T> source, VoxelGridView<T> dest)
	{
		// Only the source's size is iterated and both views use local coordinates, so data lands
		// from dest's own Min, and any extra extent in dest is left untouched.
		Contract.Assert(dest.Bounds.Size >= source.Bounds.Size == bvec3.Ones);
		int srcSizeX = source.Bounds.Size.x;
		int srcSizeY = source.Bounds.Size.y;
		int srcSizeZ = source.Bounds.Size.z;
		for (var z = 0; z < srcSizeZ; z++)
		{
			for (var y = 0; y < srcSizeY; y++)
			{
				for (var x = 0; x < srcSizeX; x++)
				{
					dest[x, y, z] = source[x, y, z];
				}
			}
		}
	}

	public static string DumpXYPlane(this VoxelBitGridView grid, int z)
	{
		StringBuilder sb = new();
		for (var y = 0; y < grid.Bounds.Size.y; y++)
		{
			for (var x = 0; x < grid.Bounds.Size.x; x++)
			{
				// A filled square marks a set voxel.
				sb.Append(grid[x, y, z] ? '■' : '□');
			}
			sb.AppendLine();
		}
		// Drops the line break appended after the last row.
		return sb.ToString(0, sb.Length - Environment.NewLine.Length);
	}

	/// <summary>
	/// Box coordinates are local to the view and inclusive; only the six faces are written, so the
	/// interior keeps its values, while edges and corners are written more than once.
	/// </summary>
	public static void TraceBox(this in VoxelBitGridView grid, IntBox box, bool value)
	{
		for (var z = box.Min.z; z <= box.Max.z; z++)
		{
			for (var y = box.Min.y; y <= box.Max.y; y++)
			{
				grid[box.Min.x, y, z] = value;
				grid[box.Max.x, y, z] = value;
			}
		}

		for (var z = box.Min.z; z <= box.Max.z; z++)
		{
			for (var x = box.Min.x; x <= box.Max.x; x++)
			{
				grid[x, box.Min.y, z] = value;
				grid[x, box.Max.y, z] = value;
			}
		}

		for (var y = box.Min.y; y <= box.Max.y; y++)
		{
			for (var x = box.Min.x; x <= box.Max.x; x++)
			{
				grid[x, y, box.Min.z] = value;
				grid[x, y, box.Max.z] = value;
			}
		}
	}
}
