/*
 * Pairs a grid with a box so callers index relative to the box's Min. Indices are not limited to
 * Bounds: negative or larger offsets reach grid cells outside the box.
 */
namespace Eltador.BuildingPerformance.RoomDetection;

using GlmSharp;

public readonly struct VoxelBitGridView
{
	public readonly VoxelBitGrid Grid;
	public readonly IntBox Bounds;

	public VoxelBitGridView(VoxelBitGrid grid, IntBox bounds) => (Grid, Bounds) = (grid, bounds);

	public bool this[int x, int y, int z]
	{
		get => Grid[x + Bounds.Min.x, y + Bounds.Min.y, z + Bounds.Min.z];
		set => Grid[x + Bounds.Min.x, y + Bounds.Min.y, z + Bounds.Min.z] = value;
	}

	public bool this[ivec3 pos]
	{
		get => this[pos.x, pos.y, pos.z];
		set => this[pos.x, pos.y, pos.z] = value;
	}

	/// <summary>
	/// Copies the whole underlying grid, not just the box, and keeps the same Bounds.
	/// </summary>
	public VoxelBitGridView DeepCopy() => new(new VoxelBitGrid(Grid), Bounds);
}

public readonly struct VoxelGridView<T>
{
	public readonly VoxelGrid<T> Grid;
	public readonly IntBox Bounds;

	public VoxelGridView(VoxelGrid<T> grid, IntBox bounds) => (Grid, Bounds) = (grid, bounds);

	/// <summary>
	/// Returns a reference, so callers can update cells in place.
	/// </summary>
	public ref T this[int x, int y, int z] => ref Grid[x + Bounds.Min.x, y + Bounds.Min.y, z + Bounds.Min.z];

	public ref T this[ivec3 pos] => ref this[pos.x, pos.y, pos.z];

	public VoxelGridView<T> DeepCopy() => new(new VoxelGrid<T>(Grid), Bounds);
}
