using System.Collections.Immutable;
using Eltador.Integration.Extensions;
using GlmSharp;

namespace Eltador.BuildingPerformance.RoomDetection;

/// <summary>
/// Grows every non-special cluster one voxel layer per pass into unset voxels until no cluster
/// changes. Voxels reached by two clusters in the same pass become borders.
/// </summary>
public class ClusterGrowth
{
    private readonly VoxelGridView<ClusterId> _grid;
    private readonly SortedDictionary<ClusterId, IntBox> _clusters;
    private readonly SortedDictionary<ClusterId, IntBox> _completedClusters;

    public bool IsCompleted => _clusters.Count == 0;

    private readonly List<ivec3> _newBorders = [];
    private readonly List<ivec3> _newClusters = [];

    /// <summary>
    /// Creates an instance of <see cref="ClusterGrowth"/> with the provided <see cref="ClusterWorld"/>
    /// </summary>
    /// <param name="clusters">ClusterWorld of <see cref="ClusterId"/> and <see cref="VoxelGridView"/></param>
    /// <param name="copyGrid">Set to <see langword="true" /> if the borders and clusters should be expanded in a copy of the grid.</param>
    public ClusterGrowth(ClusterWorld clusters, bool copyGrid)
    {
        // Growth reads two voxels beyond a cluster's bounds: one ring for the scanned voxel and
        // one more for its 3x3x3 neighbourhood. This buffer keeps those reads inside the grid.
        Contract.Assert(clusters.Grid.Bounds.Min >= new ivec3(2) == bvec3.Ones, "Grid needs a 2 voxel edge buffer");

        // Only non-special ids grow. Special ids start out completed, so they act as fixed
        // obstacles.
        _clusters = new SortedDictionary<ClusterId, IntBox>(
            clusters.Clusters.Where(c => !c.Id.IsSpecial).ToDictionary(c => c.Id, c => c.Bounds));

        _completedClusters = new SortedDictionary<ClusterId, IntBox>(
            clusters.Clusters.Where(c => c.Id.IsSpecial).ToDictionary(c => c.Id, c => c.Bounds));


        // Without a copy, growth writes straight into the caller's grid.
        _grid = copyGrid ? clusters.Grid.DeepCopy() : clusters.Grid;
    }

    /// <summary>
    /// Returns a new <see cref="ClusterWorld"/> of the completed clusters.
    /// </summary>
    /// <returns>A new <see cref="ClusterWorld"/> of the completed clusters.</returns>
    public ClusterWorld GetWorld()
    {
        // Completed clusters come first, so the returned array is not in pure id order.
        return new ClusterWorld(_grid,
            _completedClusters
                .Concat(_clusters)
                .Select(x => new Cluster(x.Key, x.Value))
                .ToImmutableArray());
    }
    
    /// <summary>
    /// Compute completed clusters.
    /// </summary>
    /// <returns>A new <see cref="ClusterWorld"/> of the completed clusters.</returns>
    public ClusterWorld Compute(IProgress<double>? growthProgress = null)
    {
        using var _ = PerfSession.Global?.StartTrace();
        // The total is fixed before growth starts, so progress runs from 0 to this count as
        // clusters finish.
        var activeClusterCount = _clusters.Count;
        while (!IsCompleted)
        {
            if (growthProgress != null)
                growthProgress.ReportStep(activeClusterCount - _clusters.Count, activeClusterCount);
            IterateOnce();
        }
        
        return GetWorld();
    }
    
    /// <summary>
    /// Performs and iteration on each cluster in <see cref="_clusters"/>
    /// </summary>
    private void IterateOnce()
    {
        // ApplyUpdate removes finished clusters from the dictionary inside this loop, so the keys
        // are snapshotted first.
        foreach (var id in _clusters.Keys.ToArray())
        {
            var bounds = _clusters[id];

            var newBounds = bounds;

            // The scan covers the bounds plus one voxel on every side, because growth can reach at
            // most one layer past the current bounds.
            for (var z = bounds.Min.z - 1; z <= bounds.Max.z + 1; z++)
                for (var y = bounds.Min.y - 1; y <= bounds.Max.y + 1; y++)
                {
                    // int.MinValue makes sure the first unset voxel in each row computes the full
                    // cube.
                    var lastX = int.MinValue;
                    var data = 0;
                    for (var x = bounds.Min.x - 1; x <= bounds.Max.x + 1; x++)
                        // Check for unset voxel
                        if (_grid[x, y, z].IsUnset)
                        {
                            // note: the 3x3x3 cube is kept as three 2 bit slice results, one per x.
                            // When the previous voxel was checked, its slices are shifted and only x + 1 is checked
                            if (x != lastX + 1)
                                data = CheckCube(x, y, z, id);
                            else
                                data = data >> 2 | (CheckYZSlice(x + 1, y, z, id) << 4);
                            // The rolling window stays valid only for consecutive unset voxels.
                            // Any skipped voxel forces a full CheckCube on the next hit.
                            lastX = x;

                            // If the cube touches the requested cluster
                            if ((data & 0b010101) != 0)
                                // If the cube touches another cluster as well then it is a border
                                if ((data & 0b101010) != 0)
                                    _newBorders.Add(new ivec3(x, y, z));
                                else if (CrossContainsId(x, y, z, id))
                                {
                                    // Growth needs a face neighbour, not just an edge or corner
                                    // neighbour, so a cluster spreads in 6-connected steps.
                                    var pos = new ivec3(x, y, z);
                                    _newClusters.Add(pos);
                                    newBounds = newBounds.Union(pos);
                                }
                        }
                }

            // Changes for this cluster are written before the next cluster scans. Later ids in the
            // same pass therefore see the updated grid and treat these voxels as another cluster.
            ApplyUpdate(id, newBounds);
        }
    }

    private void ApplyUpdate(ClusterId id, IntBox newBounds)
    {
        // 65534 is above the 65519 limit in CheckYZSlice, so border voxels never count as a
        // foreign cluster.
        foreach (var border in _newBorders)
            _grid[border] = ClusterId.Border;
        foreach (var cluster in _newClusters)
            _grid[cluster] = id;

        // A pass that claims nothing and marks no border completes the cluster. Its bounds are
        // kept as the final bounds.
        if (_newBorders.Count == 0 && _newClusters.Count == 0)
        {
            _completedClusters[id] = newBounds;
            _clusters.Remove(id);
        }
        else
        {
            _clusters[id] = newBounds;
        }

        _newBorders.Clear();
        _newClusters.Clear();
    }

    /// <summary>
    /// Checks for a <see cref="ClusterId"/> in a 3 by 3 grid boarded by borders or contained in the id requested.
    /// </summary>
    /// <param name="x">X location of the slice</param>
    /// <param name="y">Y location of the slice</param>
    /// <param name="z">Z location of the slice</param>
    /// <param name="id">ClusterId requested</param>
    /// <returns>A byte representing if the requested id was found bordering and inside the slice requested as follows: 0bB_C</returns>
    private int CheckYZSlice(int x, int y, int z, ClusterId id)
    {
        // 0b01 means the requested id; 0b10 means any other id up to 65519. Higher ids, borders
        // included, add nothing.
        int CheckId(ushort clusterId) => clusterId switch
        {
            _ when (ClusterId)clusterId == id => 0b01,
            _ when clusterId <= ClusterId.MaxId => 0b10,
            _ => 0,
        };

        // The result stays at 0b11 once both bits are set, so the remaining voxels cannot change
        // it.
        var output = 0;

        // If both B and C are true we can return early instead of checking all 9 at once
        if ((output |= CheckId(_grid[x, y - 1, z - 1].Id)) == 0b11) return output;
        if ((output |= CheckId(_grid[x, y - 0, z - 1].Id)) == 0b11) return output;
        if ((output |= CheckId(_grid[x, y + 1, z - 1].Id)) == 0b11) return output;
        
        if ((output |= CheckId(_grid[x, y - 1, z - 0].Id)) == 0b11) return output;
        if ((output |= CheckId(_grid[x, y - 0, z - 0].Id)) == 0b11) return output;
        if ((output |= CheckId(_grid[x, y + 1, z - 0].Id)) == 0b11) return output;
        
        if ((output |= CheckId(_grid[x, y - 1, z + 1].Id)) == 0b11) return output;
        if ((output |= CheckId(_grid[x, y - 0, z + 1].Id)) == 0b11) return output;
        return output |= CheckId(_grid[x, y + 1, z + 1].Id);
    }

    /// <summary>
    /// Checks for a <see cref="ClusterId"/> in a 3 by 3 by 3 grid boarded by borders or contained in the id requested.
    /// </summary>
    /// <param name="x">X location of the slice</param>
    /// <param name="y">Y location of the slice</param>
    /// <param name="z">Z location of the slice</param>
    /// <param name="id">ClusterId requested</param>
    /// <returns>A byte representing if the requested id was found bordering or inside the 3 by 3 slice containing the requested voxel as follows: 0bB_3_2_1</returns>
    private int CheckCube(int x, int y, int z, ClusterId id) =>
        CheckYZSlice(x - 1, y, z, id) | (CheckYZSlice(x, y, z, id) << 2) | (CheckYZSlice(x + 1, y, z, id) << 4);

    /// <summary>
    /// Checks the +-XYZ faces around the voxel for the requested <see cref="ClusterId"/>
    /// </summary>
    /// <param name="x">X location of the checked voxel</param>
    /// <param name="y">Y location of the checked voxel</param>
    /// <param name="z">Z location of the checked voxel</param>
    /// <param name="id">ClusterId requested</param>
    /// <returns>True if any of the neighboring sides has the requested <see cref="ClusterId"/></returns>
    private bool CrossContainsId(int x, int y, int z, ClusterId id) =>
        _grid[x, y, z - 1] == id || _grid[x, y, z + 1] == id ||
        _grid[x, y - 1, z] == id || _grid[x, y + 1, z] == id ||
        _grid[x - 1, y, z] == id || _grid[x + 1, y, z] == id;
}
