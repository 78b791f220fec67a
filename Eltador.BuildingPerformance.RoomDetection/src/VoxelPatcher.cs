using System;
using System.Collections;
using System.Collections.Generic;
using System.Numerics;
using System.Runtime.CompilerServices;
using System.Threading;
using Eltador.Integration;
using Eltador.Integration.Extensions;
using GlmSharp;

namespace Eltador.BuildingPerformance.RoomDetection;

public static class VoxelPatcher
{
	/// <summary>
	/// Indexed by an eight-bit pattern of a 2x2x2 cube, so it needs 256 entries; the bits that
	/// differ between entry and index are the voxels to set.
	/// </summary>
	readonly static int[] VoxelPatchWorkTable = [
		0, 1, 2, 3, 4, 5,
		14, 7, 8, 13, 10, 11, 12, 13,
		14, 15, 16, 17, 19, 19, 21, 21, 23, 23, 29, 29,
		58, 27, 29, 29, 31, 31, 32, 35, 34, 35, 39, 39, 39, 39, 42, 43, 42, 43, 172,
		47, 46, 47, 48, 49, 50, 51, 116, 53, 55, 55, 58, 59, 58, 59,
		63, 63, 63, 63, 64, 69, 78, 83, 68, 69, 78,
		71, 76, 77, 78, 79, 76, 77, 78, 79, 80, 81, 83, 83, 84, 85, 87, 87,
		216, 93, 95, 95, 92, 93, 95, 95,
		112, 113, 226, 115, 116, 117, 119, 119,
		232, 127, 234, 127, 236, 239, 238, 127,
		112, 113, 114, 115, 116, 117, 119, 119,
		248, 251, 250, 251, 252, 253, 255, 127, 128, 139, 138, 139, 140, 197, 142, 143, 136, 139, 138, 139, 140, 141, 142, 143,
		208, 177, 178, 179, 212, 213, 191, 223,
		216, 187, 186, 187, 220, 221, 191, 191,
		160, 177, 162, 163, 172, 175, 174, 175, 168, 171, 170, 171, 172, 175, 174, 175,
		176, 177, 178, 179, 244, 245, 254, 247,
		184, 187, 186, 187, 252, 255, 254, 191,
		192, 197, 226, 207, 196, 197, 206, 207,
		200, 205, 202, 207, 204, 205, 206, 207, 208, 209, 242, 243, 212, 213, 247, 247,
		216, 221, 250, 255, 220, 221, 254, 223,
		224, 241, 226, 243, 228, 245, 238, 255,
		232, 253, 234, 251, 236, 253, 238, 239, 240, 241, 242, 243, 244, 245, 254, 247, 248, 251, 250, 251, 252, 253, 254, 255,
	];

    /// <summary>
	/// Ensures that the <paramref name="grid" /> has a 1 voxel solid border setting all voxels adjacent to non-solid voxels to solid.
	/// This is ran in a bfs fashion to prevent needless re-checking of already checked voxels.
	/// </summary>
	/// <returns>The number of voxels that were changed.</returns>
	public static (int voxelsChanged, int nonChangingForces, int emptyForces) EnsureConnectivity(VoxelBitGridView grid, IProgress<double>? progress = null, CancellationToken cancellationToken = default)
    {
        using var traceScope = PerfSession.Global?.StartTrace(nameof(EnsureConnectivity));
        // This method has a "glider" behavior, where it will gingerly move about the grid, setting voxels to solid where needed

        // We will start with the entire box
        var retainedBounds = grid.Bounds;
        var queue = new Queue<IntBox>();

        queue.Enqueue(retainedBounds);

        // We will keep track of the number of changed voxels so far
        var numChanged = 0;
        // We will keep track of the number of forces that didn't cause changes
        var nonChanging = 0;
        // And the number of forces that were based on emptiness
        var emptyForces = 0;

        var processed = 0;

        // Progress is measured against a total that grows as more boxes are queued.
        var workspace = grid.Bounds.Volume;

        // While we have more boxes to process
        while (queue.TryDequeue(out var retainedBox))
        {
            var (minX, minY, minZ) = retainedBox.Min;
            var (maxX, maxY, maxZ) = retainedBox.Max;

            var numChangedBefore = numChanged;
            // going 1 voxel outside of the box to optimize tile building
            for (var z = minZ; z < maxZ; z++)
            {
                cancellationToken.ThrowIfCancellationRequested();
                for (var y = minY; y < maxY; y++)
                {
                    for (var x = minX; x < maxX; x++)
                    {
                        var cells = 0;
                        for (var i = 0; i < 8; i++)
                        {
                            // Bit i of the cube pattern maps to offset (i & 1, i >> 1 & 1, i >> 2
                            // & 1).
                            var cx = x + ((i >> 0) & 1);
                            var cy = y + ((i >> 1) & 1);
                            var cz = z + ((i >> 2) & 1);
                            // Reads go straight to the underlying grid, so these coordinates are
                            // absolute rather than view-relative.
                            cells |= (grid.Grid[cx, cy, cz] ? 1 : 0) << i;
                        }

                        // Since we have a 1 voxel border any cell that has a
                        // singular voxel in this cube will cause a change in the cell's neighbors
                        // we do some magic bit manipulation to check if any bit is set, and to count the number
                        
                        var force = cells ^ VoxelPatchWorkTable[cells];

                        if (force != 0)
                        {
                            // We add this voxel to the retained bounds to be checked in the next iteration
                            var tileBounds = new IntBox(new ivec3(x, y, z) - 1, new ivec3(x, y, z) + 2).Intersection(retainedBounds);
                            queue.Enqueue(tileBounds);

                            workspace += tileBounds.Volume;

                            numChanged += BitOperations.PopCount((uint)force);

                            for (var i = 0; i < 8; i++)
                            {
                                var isSet = (force & 1 << i) != 0;
                                if (!isSet)
                                {
                                    continue;
                                }
                                var fx = x + ((i >> 0) & 1);
                                var fy = y + ((i >> 1) & 1);
                                var fz = z + ((i >> 2) & 1);
                                // Voxels are only ever set to solid, never cleared, so the patch
                                // only moves in one direction.
                                grid.Grid[fx, fy, fz] = true;
                            }

                        }
                    }
                }
            }
            // Count the stats of the respective halts.
            if (numChanged == numChangedBefore)
            {
                emptyForces++;
            }
            else
            {
                nonChanging++;
            }

			processed += retainedBox.Volume;
			progress?.ReportStep(processed, workspace);
		}

        return (numChanged, nonChanging, emptyForces);
    }
}
