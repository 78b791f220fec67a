/*
 * Turns a world snapshot into detected rooms through one fixed sequence: filter instances,
 * voxelize into a material grid, patch connectivity, union voxels into clusters, erase noise
 * clusters, grow them, mark openings, build shell meshes and assign building levels. Each stage
 * gets its own slice of the 0–1 progress range, so the slices cover it in order without overlap.
 * Cancellation is checked between stages and is also passed into the connectivity patcher.
 */
using Eltador.BuildingPerformance.RoomDetection.Shells;
using Eltador.Cad.FlatWorld;
using Eltador.Integration.Extensions;

namespace Eltador.BuildingPerformance.RoomDetection;

/// <summary>
/// Main entry point for the RoomDetection DLL.
/// </summary>
public static class WorldAnalyzer
{
    /// <summary>
    /// At 0.35, one voxel face covers 0.1225 and one voxel fills 0.042875 in squared and cubed
    /// world units.
    /// </summary>
    public const double VoxelSize = 0.35;
    public const double VoxelFaceArea = VoxelSize * VoxelSize;
    public const double VoxelVolume = VoxelSize * VoxelSize * VoxelSize;
    /// <summary>
    /// Passed to the voxelizer with VoxelSize and echoed in the startup log.
    /// </summary>
    public const int EdgeBufferVoxels = 1;

    private static readonly ILogger Logger = BuildingPerformance.Logger.Create("WorldAnalyzer");

    /// <summary>
    /// Details stay null unless collectDetectionDetails is true, so callers must handle a null
    /// second item.
    /// </summary>
    public static (RoomDetectionResult result, DetectionDetails? details) DetectRooms(FlatWorldSnapshot world, bool collectDetectionDetails, IProgress<double>? progress = null, CancellationToken cancellationToken = default)
    {
        Logger.LogInformation("BuildingPerformance analysis started");
        using var _ = PerfSession.Global?.StartTrace("DetectRooms");

        Logger.LogDebug($"Starting detection with {VoxelSize}m voxel size and {EdgeBufferVoxels} edge buffer");
        
        cancellationToken.ThrowIfCancellationRequested();

        // Filter instances that are irrelevant for CFD
        world = WorldFilter.Apply(world);

        cancellationToken.ThrowIfCancellationRequested();

        // Step 1: Voxelize world to material grid
        var materialGrid = WorldVoxelizer.Voxelize(world, VoxelSize, EdgeBufferVoxels, progress?.CreateRange(0, 0.1));
        Logger.LogDebug($"Voxel grid size: {materialGrid.Grid.Bounds.Size} mapping to world bounds: {materialGrid.Space}");
        
        // This is only for debugging purposes
        var voxelGridCopy = collectDetectionDetails ? materialGrid.Grid.DeepCopy() : materialGrid.Grid;

        // Step 2: Ensure connectivity by removing disconnected components
        var (patchedCount, showIterations, checkIterations) = VoxelPatcher.EnsureConnectivity(voxelGridCopy, progress?.CreateRange(0.1, 0.3), cancellationToken);
        Logger.LogDebug($"Patched {patchedCount} disconnected voxels in {showIterations + checkIterations} iterations  (patch: {showIterations}, check: {checkIterations})");

        cancellationToken.ThrowIfCancellationRequested();

        // Step 3: Unify connected areas to shell clusters
        var clusterWorld = VoxelClusterizer.UnionFind(voxelGridCopy, progress?.CreateRange(0.3, 0.4));
        Logger.LogDebug($"Found {clusterWorld.Clusters.Length} clusters (excluding exterior)");

        cancellationToken.ThrowIfCancellationRequested();

        // Step 4: Remove small clusters (noise)
        clusterWorld = VoxelClusterizer.EraseCluster(clusterWorld, progress?.CreateRange(0.4, 0.5));
        Logger.LogDebug($"{clusterWorld.Clusters.Length} clusters remain after removing noise");

        cancellationToken.ThrowIfCancellationRequested();

        // Step 5: Grow clusters using Dijkstra-based IntoClusterFit
        var shellGrowth = new ClusterGrowth(clusterWorld, true);
        var growResult = shellGrowth.Compute(progress?.CreateRange(0.5, 0.7));

        cancellationToken.ThrowIfCancellationRequested();

        // Runs on growResult before ClusterShells.Compute, which receives the same growResult.
        OpeningDetector.MarkOpenings(growResult, materialGrid.Materials, progress?.CreateRange(0.7, 0.8));

        cancellationToken.ThrowIfCancellationRequested();

        // Step 6: Compute clipped shell meshes from grown voxel grid
        var shells = ClusterShells.Compute(growResult, progress?.CreateRange(0.8, 0.9));

        DetectionDetails? details = null;
        if (collectDetectionDetails)
        {
            details = new DetectionDetails(
                materialGrid.Grid,
                voxelGridCopy,
                materialGrid.Materials,
                clusterWorld.Grid,
                clusterWorld.Clusters,
                growResult.Grid,
                growResult.Clusters
            );
        }

        // Gets the voxel-to-world matrix so level detection can relate grown voxel clusters to
        // world coordinates.
        var levels = BuildingsLevelsDetector.Compute(growResult, materialGrid.Space.VoxelToWorldGraph, progress?.CreateRange(0.9, 1));
        var result = new RoomDetectionResult(
            Space: materialGrid.Space,
            Floors: levels.Floors,
            Clusters: growResult.Clusters,
            Shells: shells,
            BuildingIndices: levels.BuildingIndices,
            FloorIndices: levels.FloorIndices
        );

        // These checks require one shell and one floor index per cluster, and no more floors than
        // clusters.
        Contract.Assert(result.Shells.Length == result.Clusters.Length);
        Contract.Assert(result.FloorIndices.Length == result.Clusters.Length);
        Contract.Assert(result.Floors.Length <= result.Clusters.Length, "Can't have more floors than rooms");

        return (result, details);
    }
}
