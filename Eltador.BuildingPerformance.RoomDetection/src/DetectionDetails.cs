using System.Collections.Immutable;
using Eltador.Cad.Materials;
using GlmSharp;

namespace Eltador.BuildingPerformance.RoomDetection;

/// <summary>
/// A record containing details about the detection mainly used for debugging.
/// </summary>
public record DetectionDetails(
    VoxelBitGridView InitialVoxels,
    VoxelBitGridView PatchedVoxels,
    ImmutableDictionary<ivec3, Material> Materials,
    VoxelGridView<ClusterId> CrudeClustersGrid,
    ImmutableArray<Cluster> CrudeClusters,
    VoxelGridView<ClusterId> GrownClustersGrid,
    ImmutableArray<Cluster> GrownClusters);
