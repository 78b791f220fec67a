/*
 * Groups the rooms of a voxel cluster world into buildings and assigns each room a level. Rooms
 * separated by a single border voxel along any axis are united in a disjoint set, and each
 * resulting set is a building. Border voxels stacked between two cells in z are then counted per
 * height for each building. Histogram peaks that cap some room become levels. Progress is split
 * evenly between grouping and counting.
 */
using System;
using System.Collections.Frozen;
using System.Collections.Generic;
using System.Collections.Immutable;
using System.Linq;
using Eltador.Integration.Extensions;
using GlmSharp;

namespace Eltador.BuildingPerformance.RoomDetection;

public static class BuildingsLevelsDetector
{
    /// <summary>
    /// BuildingIndices and FloorIndices run parallel to the input clusters; a FloorIndices entry is
    /// a position in Floors, not a FloorIndex value.
    /// </summary>
    public readonly record struct BuildingsLevelsInfo(
        int NumberOfBuildings, ImmutableArray<int> BuildingIndices, ImmutableArray<int> FloorIndices,
        ImmutableArray<Floor> Floors);

    public static BuildingsLevelsInfo Compute(
        ClusterWorld clusterWorld,
        dmat4 voxelToWorldGraph, IProgress<double>? progress = null)
    {
        // An empty cluster list returns early; the histogram step takes Max over the building
        // numbers and would throw on an empty set.
        if (clusterWorld.Clusters.IsDefaultOrEmpty)
        {
            return new BuildingsLevelsInfo(0, ImmutableArray<int>.Empty, ImmutableArray<int>.Empty, ImmutableArray<Floor>.Empty);
        }
        
        var clusterToBuilding = FindClusterToBuilding(clusterWorld, progress?.CreateRange(0.0, 0.5));
        var heightHistograms = CreateHeightHistograms(clusterWorld, clusterToBuilding, progress?.CreateRange(0.5, 1.0));

        return CalculateLevels(clusterWorld.Clusters, clusterToBuilding, heightHistograms, voxelToWorldGraph);
    }
    
    private static Dictionary<ClusterId, int> FindClusterToBuilding(ClusterWorld clusterWorld, IProgress<double>? clusterProgress)
    {
        var disjointSet = new DisjointSet<ClusterId>();

        var grid = clusterWorld.Grid;
        var size = grid.Bounds.Size;
        for (var z = 0; z < size.z; z++)
        {
            clusterProgress?.ReportStep(z, size.z);
            for (var y = 0; y < size.y; y++)
            {
                for (var x = 0; x < size.x; x++)
                {
                    // Only Border and Opening voxels link rooms, and only when both opposite
                    // neighbours hold ids from 1 to MaxId, so Exterior is never united with a
                    // room.
                    if (!grid[x, y, z].IsBorder) continue;

                    var left = grid[x - 1, y, z];
                    if (!left.IsSpecial)
                    {
                        var right = grid[x + 1, y, z];
                        if (!right.IsSpecial)
                        {
                            disjointSet.Union(left, right);
                        }
                    }

                    var down = grid[x, y - 1, z];
                    if (!down.IsSpecial)
                    {
                        var up = grid[x, y + 1, z];
                        if (!up.IsSpecial)
                        {
                            disjointSet.Union(down, up);
                        }
                    }

                    var backward = grid[x, y, z - 1];
                    if (!backward.IsSpecial)
                    {
                        var forward = grid[x, y, z + 1];
                        if (!forward.IsSpecial)
                        {
                            disjointSet.Union(backward, forward);
                        }
                    }
                }
            }
        }

        // Building numbers follow cluster order: each new root takes the next index, so buildings
        // run 0, 1, 2 without gaps, and a cluster never united with another is a building on its
        // own.
        var roots = new Dictionary<ClusterId, int>();
        var index = 0;

        var result = new Dictionary<ClusterId, int>();

        foreach (var cluster in clusterWorld.Clusters)
        {
            ref var building = ref roots.GetValueRefOrAddDefault(disjointSet.Find(cluster.Id), out var exists);

            if (!exists)
            {
                building = index++;
            }

            result[cluster.Id] = building;
        }

        return result;
    }
    
    /// <summary>
    /// Counts, per building and height, the border voxels whose cells below and above both hold ids
    /// up to MaxId (a room or Exterior), so floor and roof slabs give tall bins.
    /// </summary>
    private static int[][] CreateHeightHistograms(
        ClusterWorld clusterWorld,
        Dictionary<ClusterId, int> clusterToBuilding,
        IProgress<double>? histogramProgress)
    {
        var numberOfBuildings = clusterToBuilding.Values.Max() + 1;

        var grid = clusterWorld.Grid;
        var size = grid.Bounds.Size;
        var heightHistograms = new int[numberOfBuildings][];

        for (var i = 0; i < numberOfBuildings; i++)
        {
            heightHistograms[i] = new int[size.z];
        }

        for (var z = 0; z < size.z; z++)
        {
            histogramProgress?.ReportStep(z, size.z);

            for (var y = 0; y < size.y; y++)
            {
                for (var x = 0; x < size.x; x++)
                {
                    if (!grid[x, y, z].IsBorder) continue;

                    var below = grid[x, y, z - 1];
                    if (below.Id > ClusterId.MaxId)
                    {
                        continue;
                    }

                    var above = grid[x, y, z + 1];
                    if (above.Id > ClusterId.MaxId)
                    {
                        continue;
                    }

                    // The voxel goes to the room above unless that is Exterior, and then to the
                    // cell below, so a floor counts for the room standing on it and a roof for the
                    // room under it.
                    var indoor = above.IsExterior ? below : above;
                    var building = clusterToBuilding[indoor];
                    heightHistograms[building][z]++;
                }
            }
        }

        return heightHistograms;
    }
    
    /// <summary>
    /// Returns peak heights in ascending order, visiting heights by count so stronger peaks claim
    /// their surroundings first, then adds the highest non-empty height if it is not already the
    /// last peak.
    /// </summary>
    private static List<int> FindPeaks(int[] histogram)
    {
        var levels = new List<int>();

        var ordered = new int[histogram.Length];
        for (var i = 0; i < ordered.Length; i++)
        {
            ordered[i] = i;
        }

        Array.Sort(ordered, (i1, i2) => histogram[i2] - histogram[i1]);

        var maxH = histogram[ordered[0]];

        var blocked = new bool[histogram.Length];

        foreach (var index in ordered)
        {
            // The scan stops at bins below one twentieth of the top count, using integer division:
            // a top of 100 gives a cut-off of 5, while a top under 20 gives 0 and lets empty bins
            // through.
            if (histogram[index] < maxH / 20)
            {
                break;
            }

            if (blocked[index])
            {
                continue;
            }

            var maxima = true;
            // A peak must reach every unblocked bin within two heights on either side; bins
            // already claimed by a stronger peak are ignored.
            for (var indexN = index - 2; indexN <= index + 2; indexN++)
            {
                if (indexN < 0 || indexN >= histogram.Length || indexN == index || blocked[indexN])
                {
                    continue;
                }

                if (histogram[indexN] <= histogram[index]) continue;

                maxima = false;
                break;
            }

            if (!maxima)
            {
                continue;
            }

            // Claiming a peak blocks two heights on each side, so kept peaks are at least three
            // apart: a peak at 10 blocks 8 to 12.
            for (var indexN = index - 2; indexN <= index + 2; indexN++)
            {
                if (indexN < 0 || indexN >= histogram.Length)
                {
                    continue;
                }

                blocked[indexN] = true;
            }

            levels.Add(index);
        }

        levels.Sort();

        // With peaks [3, 10] and the highest non-empty bin at 12, the result is [3, 10, 12];
        // without any peak nothing is added.
        for (var index = histogram.Length - 1; index >= 0; index--)
        {
            if (histogram[index] == 0) continue;

            if (levels.Count <= 0)
            {
                break;
            }

            if (index == levels[^1])
            {
                break;
            }

            levels.Add(index);
            break;
        }

        return levels;
    }
    
    /// <summary>
    /// Fills one shared Floors list building by building, each building's levels from top to bottom
    /// so FloorIndex 0 is its highest, and maps each cluster to its building and its floor.
    /// </summary>
    private static BuildingsLevelsInfo CalculateLevels(
        ImmutableArray<Cluster> clusters,
        Dictionary<ClusterId, int> clusterToBuilding,
        int[][] heightHistograms,
        dmat4 voxelToWorldGraph
    )
    {
        var floors = new List<Floor>();

        var floorIndices = new int[clusters.Length];
        var buildingIndices = new int[clusters.Length];

        for (var iCluster = 0; iCluster < clusters.Length; iCluster++)
        {
            buildingIndices[iCluster] = clusterToBuilding[clusters[iCluster].Id];
        }

        for (var iBuilding = 0; iBuilding < heightHistograms.Length; iBuilding++)
        {
            var lvls = FindPeaks(heightHistograms[iBuilding]);

            var toMerge = new SortedSet<int>();

            var maxZ = int.MinValue;

            // Each cluster keeps the lowest peak at or above its top z, peaks that cap no cluster
            // are dropped, and maxZ supplies the fallback level.
            for (var iCluster = 0; iCluster < clusters.Length; iCluster++)
            {
                if (buildingIndices[iCluster] != iBuilding)
                {
                    continue;
                }

                maxZ = Math.Max(maxZ, clusters[iCluster].Bounds.Max.z);

                foreach (var lvl in lvls.Where(lvl => clusters[iCluster].Bounds.Max.z <= lvl))
                {
                    toMerge.Add(lvl);
                    break;
                }
            }

            lvls = toMerge.DefaultIfEmpty(maxZ).ToList();

            for (var i = lvls.Count - 1; i >= 0; i--)
            {
                // The level's voxel z is passed through the matrix, and the resulting world y is
                // used as the height.
                var floorHeightWorld = voxelToWorldGraph.ApplyTo(new dvec3(0, 0, lvls[i])).y;
                floors.Add(new Floor(lvls.Count - 1 - i, floorHeightWorld, iBuilding));
            }

            for (var iCluster = 0; iCluster < clusters.Length; iCluster++)
            {
                if (buildingIndices[iCluster] != iBuilding)
                {
                    continue;
                }

                for (var i = 0; i < lvls.Count; i++)
                {
                    if (clusters[iCluster].Bounds.Max.z > lvls[i])
                    {
                        continue;
                    }

                    // floors.Count includes earlier buildings, so the result is a global position:
                    // levels [3, 10, 12] added after 2 earlier floors put a cluster topping at 8
                    // at i = 1, giving 5 - 1 - 1 = 3, the entry for level 10. A cluster above
                    // every kept level keeps 0.
                    floorIndices[iCluster] = floors.Count - i - 1;
                    break;
                }
            }
        }

        return new BuildingsLevelsInfo(heightHistograms.Length, buildingIndices.ToImmutableArray(),
            floorIndices.ToImmutableArray(),
            floors.ToImmutableArray()
        );
    }
}
