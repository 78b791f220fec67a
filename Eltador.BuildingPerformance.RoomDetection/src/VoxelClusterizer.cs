namespace Eltador.BuildingPerformance.RoomDetection
{
	using Eltador.Integration;
	using System;
	using System.Collections.Generic;
	using System.Linq;
	using System.Runtime.CompilerServices;
	using GlmSharp;
	using System.Collections.Immutable;
	using Eltador.Integration.Extensions;
	using static BuildingPerformance.Logger;

	public static class VoxelClusterizer
	{
		static readonly ILogger Logger = Create(nameof(VoxelClusterizer));

		/// <summary>
		/// Identifies clusters of non-solid voxels.
		/// </summary>
		/// <param name="grid">A grid of voxels to cluster. Set bits represent solid voxels. This must have a 1 voxel border. Even so, all non-solid voxels on the border must be solid.</param>
		/// <returns>A grid of clusters, along with their bounds.</returns>
		public static ClusterWorld UnionFind(VoxelBitGridView grid, IProgress<double>? progress = null)
		{
			// The scan reads one voxel before each axis and one beyond the view, so the view must
			// sit at least one voxel inside its grid.
			Contract.Assert(grid.Bounds.Min >= ivec3.Ones == bvec3.Ones, "grid has to have a 1 voxel border", $"grid.Bounds.Min >= {nameof(ivec3)}.{nameof(ivec3.Ones)} == {nameof(bvec3)}.{nameof(bvec3.Ones)}");

			using var traceScope = PerfSession.Global?.StartTrace(nameof(UnionFind));

			var size = grid.Bounds.Size;

			// volume's empty grid will contain the id of the first cluster that the voxel belongs to
			// an unset value in the cluster grid means that map at that index is not empty
			var clusterMap = new VoxelGrid<ClusterId>(
				size + 3,
				ClusterId.Unset
			).GetView(IntBox.FromSize(new ivec3(2), size));

			Logger.LogDebug($"Created cluster grid: ({clusterMap.Grid.Size}) size, {clusterMap.Grid.Size.Product()} voxels, {clusterMap.Grid.Buffer.Length * Unsafe.SizeOf<ClusterId>() * 1e-6:F3} MB");

			// sparsely populated disjoint set with the cluster ids as the index and the cluster id of the parent as the value
			// the connectivity of the clusters is stored here
			var unionSet = new BoundedDisjointSet();

			// always grows and has a 0 index cluster for the background
			var clusterBounds = new List<IntBox>();

			var nextId = new ClusterId(0);

			// Ids are handed out in increasing order, so a new cluster's id always equals the
			// count of bounds recorded so far.
			ClusterId NewCluster()
			{
				var cid = nextId.GetNext();
				// Running into a special id means the id space is used up; continuing would mix
				// real clusters with reserved markers.
				if (cid.IsSpecial)
				{
					throw new OverflowException("UnionFind: Cluster ID overflow");
				}
				nextId = cid;
				unionSet.EnsureSetSize(nextId);
				return nextId;
			}

			// The background seed sits at x = -2, just outside the scan, so empty border voxels
			// next to it join the background cluster.
			clusterMap[-2, -1, -1] = ClusterId.Background;
			clusterBounds.Add(IntBox.FromSize(new ivec3(-2, -1, -1), ivec3.Ones));
			unionSet.EnsureSetSize(ClusterId.Background);

			// starting the loop at -1 because the method enforces a 1 voxel border
			// comparing the previous neighbors in the x, y and z direction to group adjacent clusters
			for (int z = -1; z < size.z + 1; z++)
			{
				progress?.ReportStep(z, -1, size.z + 1);
				for (int y = -1; y < size.y + 1; y++)
				{
					for (int x = -1; x < size.x + 1; x++)
					{

						// Solid voxels keep the unset marker, and Sort treats them as absent
						// neighbours.
						if (grid[x, y, z]) // current voxel is solid
							continue;

						// Only the x-1, y-1 and z-1 neighbours have been visited yet in this scan
						// order; the smallest id becomes the reference.
						var (refId, check1, check2) = Sort(clusterMap[x - 1, y, z], clusterMap[x, y - 1, z], clusterMap[x, y, z - 1]);

						ClusterId clusterId;
						// Unset sorts above every real id, so an unset reference means all three
						// neighbours are solid or unvisited.
						if (refId.IsUnset)
						{
							clusterId = NewCluster();
						}
						else
						{
							clusterId = refId;
						}

						clusterMap[x, y, z] = clusterId;

						// A reused id already has bounds, which are widened; a fresh id must be
						// exactly the next list slot.
						if (clusterBounds.Count > clusterId.Id)
						{
							clusterBounds[clusterId] = clusterBounds[clusterId].Union(new ivec3(x, y, z));
						}
						else
						{
							Contract.Assert(clusterId == clusterBounds.Count);
							clusterBounds.Add(new IntBox(new ivec3(x, y, z)));
						}

						// if the neighbor voxel is not empty and refId wasn't yet set
						// AND the cluster wasn't newly assigned to the current voxel
						// this means that the two voxels are part of the same cluster, therefore merging them
						if (!check1.IsUnset && refId != check1)
						{
							unionSet.Union(refId, check1);
						}
						// Skipping check2 when it equals check1 avoids a second union of the same
						// pair.
						if (!check2.IsUnset && refId != check2 && check1 != check2)
						{
							unionSet.Union(refId, check2);
						}
					}
				}
			}

			Logger.LogDebug($"UnionFind max cluster index: {nextId} (max is 65519).");
			return MergeClusters(unionSet, clusterBounds, clusterMap);
		}

		static ClusterWorld MergeClusters(BoundedDisjointSet unionSet, List<IntBox> clusterBounds, VoxelGridView<ClusterId> unions)
		{
			// background has to be a root
			unionSet.EnsureRoot(ClusterId.Background);

			// updates the unions grid with the the indexed cluster ids
			// this also remaps the actual indexes into a safe format
			for (var z = 0; z < unions.Bounds.Size.z; z++)
			{
				for (var y = 0; y < unions.Bounds.Size.y; y++)
				{
					for (var x = 0; x < unions.Bounds.Size.x; x++)
					{
						ref var unionId = ref unions[x, y, z];
						if (unionId.IsUnset)
						{
							continue;
						}
						// Every empty cell is rewritten to its set's representative, so the grid
						// then holds final cluster ids.
						unionId = (ClusterId)unionSet.Find(unionId);
					}
				}
			}

			// Sets that contain the background are dropped, so empty space connected to the
			// outside never becomes a room.
			var clusters = unionSet
				.GetDisjointSets()
				.Where(clusterIds => !clusterIds.Contains(ClusterId.Background))
				.Select(clusterIds => (clusterIds, newId: clusterIds.Key))
				.Select(a => (a, totalBounds: a.clusterIds.Aggregate(clusterBounds[a.newId], (b, id) => b.Union(clusterBounds[id]))))
				.Select(a => new Cluster((ClusterId)a.a.newId, a.totalBounds))
				.ToList();

			return new ClusterWorld(unions, clusters.ToImmutableArray());
		}

		/// <summary>
		/// Erases clusters that are too small to be considered a room from the world.
		/// </summary>
		public static ClusterWorld EraseCluster(ClusterWorld world, IProgress<double>? progress = null)
		{
			// A cluster counts as too thin when its bounds span one voxel or less along any axis;
			// 4x3x1 is erased, 2x2x2 is kept.
			var clustersToErase = world.Clusters.Where(c => { var size = c.Bounds.Size; return !(size.x > 1 && size.y > 1 && size.z > 1); }).ToArray();

			for (int i = 0; i < clustersToErase.Length; i++)
			{
				progress?.ReportStep(i, clustersToErase.Length);
				var (id, bounds) = clustersToErase[i];
				// For each index in the erase list
				for (int z = bounds.Min.z; z <= bounds.Max.z; z++)
				{
					for (int y = bounds.Min.y; y <= bounds.Max.y; y++)
					{
						for (int x = bounds.Min.x; x <= bounds.Max.x; x++)
						{
							ref var cellId = ref world.Grid[x, y, z];
							if (cellId == id)
							{
								cellId = ClusterId.NullCluster;
							}
						}
					}
				}
			}
			return world with
			{
				Clusters = world.Clusters.Except(clustersToErase).ToImmutableArray(),
			};
		}

		internal static (ClusterId, ClusterId, ClusterId) Sort(ClusterId a, ClusterId b, ClusterId c)
		{
			// Three compare-and-swaps order the ids ascending by raw value, so unset markers end
			// up last.
			if (a.Id > b.Id)
			{
				(b, a) = (a, b);
			}

			if (b.Id > c.Id)
			{
				(c, b) = (b, c);
			}

			if (a.Id > b.Id)
			{
				(a, b) = (b, a);
			}

			return (a, b, c);
		}
	}
}
