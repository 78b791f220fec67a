/*
 * Bundles the voxel grid of cluster ids with the list of clusters it contains.
 */
using System.Collections.Immutable;
using System.Runtime.InteropServices;

namespace Eltador.BuildingPerformance.RoomDetection;

[StructLayout(LayoutKind.Sequential)]
public readonly record struct ClusterWorld(VoxelGridView<ClusterId> Grid, ImmutableArray<Cluster> Clusters);
