/*
 * Bundles a voxel grid view, its world space, and materials keyed by voxel position.
 */
using System.Collections.Immutable;
using Eltador.Cad.Materials;
using GlmSharp;

namespace Eltador.BuildingPerformance.RoomDetection;

public record VoxelWorld(
	VoxelBitGridView Grid,
	WorldSpace Space,
	ImmutableDictionary<ivec3, Material> Materials
);
