/*
 * Turns a flattened scene snapshot into a bit grid of occupied voxels plus per-voxel material
 * weights. Voxelize first walks every non-billboard geometry instance to find world bounds. It
 * then sizes a grid padded by an edge buffer on every side and walks the same instances again,
 * rasterizing each triangle of each face. GetPreferredMaterial picks one material and weight per
 * face. VoxelizeFace either marks a single voxel or hands the triangle to SortCoordinates, which
 * permutes axes so x has the largest extent. ProcessLayerByLayer then scans z layers and y rows,
 * writing through the delegate that undoes the permutation.
 */
using Eltador.Cad.ExportedWorld;
using Eltador.Cad.FlatWorld;
using Eltador.Cad.Materials;
using Eltador.Integration.Extensions;
using GlmSharp;
using System;
using System.Collections.Immutable;

namespace Eltador.BuildingPerformance.RoomDetection;

public static class WorldVoxelizer
{
    private static readonly ILogger Logger = BuildingPerformance.Logger.Create(nameof(WorldVoxelizer));

    /// <summary>
    /// Material is null when the id has no entry in the world's materials; voxels are then marked
    /// occupied but no material is recorded.
    /// </summary>
    internal record struct MaterialInfo(
        FlatWorldMaterialId MaterialId,
        WorldGraphMaterial? Material,
        float MaterialWeight);

    /// <summary>
    /// Compared against a long product so three int dimensions cannot overflow before the check.
    /// </summary>
    private const long MaxProjectSizeInVoxels = int.MaxValue;

    public static VoxelWorld Voxelize(
        FlatWorldSnapshot world,
        double voxelSize,
        int edgeBufferSize,
        IProgress<double>? progress = null)
    {
        using var _ = PerfSession.Global?.StartTrace(nameof(Voxelize));

        // Bounds come only from non-billboard geometry, so a world of billboards keeps the
        // inverted MaxValue/MinValue box and fails the check below. Any zero-thickness axis also
        // throws, so a world lying entirely in one plane is rejected.
        var (worldIntMin, worldIntMax) = GetWorldBounds(world);

        if (world.Instances.Count == 0 || (worldIntMin >= worldIntMax).Any)
        {
            throw new RoomGeometryException("World is empty.");
        }

        var worldSpace = new WorldSpace(worldIntMin, worldIntMax - worldIntMin, voxelSize);

        // Example: a size of (10.2, 4.0, 3.6) voxels plus 0.5 gives (10.7, 4.5, 4.1), which rounds
        // up to (11, 5, 5). An exact size such as 4.0 therefore still gets a fifth cell for index
        // 4.
        ivec3 voxelSize3D = (ivec3) dvec3.Ceiling(worldSpace.WorldSizeInVoxels + 0.5);
        ivec3 edgeBuffer3D = new(edgeBufferSize);
        // The buffer is added on both sides, so an edge buffer of 2 turns (11, 5, 5) into (15, 9,
        // 9), which is 1215 voxels.
        ivec3 projectSize = voxelSize3D + 2 * edgeBuffer3D;
        long projectSizeInVoxels = (long)projectSize.x * projectSize.y * projectSize.z;

        if (projectSizeInVoxels > MaxProjectSizeInVoxels)
        {
            // The cap is reported as a volume by multiplying by the voxel size cubed.
            throw new ProjectTooBigException($"Project bounds exceed {Math.Floor(MaxProjectSizeInVoxels * voxelSize * voxelSize * voxelSize)} m³.");
        }

        // Faces are written through a view of the inner box starting at edgeBuffer3D, so the edge
        // buffer surrounds the geometry.
        IntBox voxelIntBox = IntBox.FromSize(edgeBuffer3D, voxelSize3D);

        var voxelBitGrid = new VoxelBitGrid(projectSize).GetView(voxelIntBox);

        Logger.LogDebug($"""
            Created bit grid:
               world: ({worldSpace.WorldSize}) size, ({worldSpace.WorldBoundsMin}) min
               grid: ({voxelBitGrid.Grid.Size}) size, {projectSizeInVoxels} voxels, {voxelBitGrid.Grid.Buffer.Length * 8 * 1e-6:F3} MB;
            """);

        var materialLookupBuilder = new MaterialLookupBuilder(world.Materials);
        int instancesComplete = 0;

        // Uses the same filter as GetWorldBounds, so every rasterized point was included in the
        // bounds.
        foreach (var instance in world.Instances.Values)
        {
            ExportedModelContent content = world.Contents[instance.Content];

            Contract.Assert(content is not ExportedGeometry);

            if (content is FlatWorldGeometry geometry && geometry.BillboardConfiguration == BillboardConfiguration.None)
            {
                foreach (var face in geometry.Faces)
                {
                    // Face points go through the instance transform and then into voxel space. The
                    // material is resolved once for the whole face.
                    VoxelizeFace(face, worldSpace.WorldGraphToVoxel * instance.Transformation,
                        GetPreferredMaterial(face, instance, world),
                        voxelBitGrid, materialLookupBuilder);
                }
            }
            
            // Skipped instances still advance the counter, so the last step reports
            // Instances.Count of Instances.Count.
            progress?.ReportStep(++instancesComplete, world.Instances.Count);
        }

        progress?.Report(1.0);

        return new(voxelBitGrid, worldSpace, materialLookupBuilder.Build());
    }

    /// <summary>
    /// TriangleIndices is read as consecutive triples into Points. Casting a corner to ivec3 picks
    /// its voxel; for example, corners (3.2, 4.9, 1.1), (3.8, 4.1, 1.7) and (3.5, 4.5, 1.0) all
    /// give (3, 4, 1) and take the single-voxel path.
    /// </summary>
    internal static void VoxelizeFace(
        FlatWorldFace face,
        dmat4 transform,
        MaterialInfo materialInfo,
        VoxelBitGridView grid,
        MaterialLookupBuilder builder)
    {
        for (int tri = 0; tri < face.TriangleIndices.Length; tri += 3)
        {
            int i0 = face.TriangleIndices[tri + 0];
            int i1 = face.TriangleIndices[tri + 1];
            int i2 = face.TriangleIndices[tri + 2];
            dvec3 pointA = transform.ApplyTo(face.Points[i0]);
            dvec3 pointB = transform.ApplyTo(face.Points[i1]);
            dvec3 pointC = transform.ApplyTo(face.Points[i2]);

            // Voxel bounding box of the triangle, built from the truncated corners.
            ivec3 min = ivec3.Min((ivec3)pointA, ivec3.Min((ivec3)pointB, (ivec3)pointC));
            ivec3 max = ivec3.Max((ivec3)pointA, ivec3.Max((ivec3)pointB, (ivec3)pointC));

            if (min == max)
            {
                // no need to call the full routine if the points are so close that they fit into one voxel
                grid[min.x, min.y, min.z] = true;
                // Without a material only occupancy is stored.
                if (materialInfo.Material is not null)
                {
                    builder.Add(min, materialInfo.MaterialId, materialInfo.MaterialWeight);
                }
            }
            else
            {
                // SortCoordinates rewrites min, max and the three points in place, so
                // ProcessLayerByLayer works in permuted axes. The returned delegate maps each cell
                // back to grid order.
                var setGrid = SortCoordinates(ref min, ref max, ref pointA, ref pointB, ref pointC, grid, builder, materialInfo);
                ProcessLayerByLayer(min, max, pointA, pointB, pointC, setGrid);
            }
        }
    }

    /// <summary>
    /// string.Contains here is ordinal and case-sensitive, so "wall" does not match.
    /// </summary>
    private static bool ContainsKeyword(string s) 
        => s.Contains("Wall") || s.Contains("Ceiling") || s.Contains("Floor") || s.Contains("Roof");
    /// <summary>
    /// Resolution order: the face front, falling back to the instance front; if no material is
    /// assigned, the face back, falling back to the instance back. Example: face front
    /// UseParentMaterial, instance front NoMaterialAssigned and face back 7 yields 7. A front of
    /// HideThisSideOfFace becomes NoMaterialAssigned only after the back check, so the back is not
    /// consulted.
    /// </summary>
    private static MaterialInfo GetPreferredMaterial(FlatWorldFace face, FlatWorldContentInstance instance, FlatWorldSnapshot world)
    {
        Contract.Assert(instance.FrontMaterial != FlatWorldMaterialId.UseParentMaterial);
        Contract.Assert(instance.BackMaterial != FlatWorldMaterialId.UseParentMaterial);

        var id = face.MaterialFront;

        if (id == FlatWorldMaterialId.UseParentMaterial)
        {
            id = instance.FrontMaterial;
        }

        if (id == FlatWorldMaterialId.NoMaterialAssigned)
        {
            id = face.MaterialBack;
        }

        if (id == FlatWorldMaterialId.UseParentMaterial)
        {
            id = instance.BackMaterial;
        }

        if (id == FlatWorldMaterialId.HideThisSideOfFace)
        {
            id = FlatWorldMaterialId.NoMaterialAssigned;
        }

        Contract.Assert(id >= 0);
        
        // A missing id yields null, which gives weight 0 and no material recorded.
        var material = world.Materials.GetValueOrDefault(id);
        // The first matching case wins. For example, a transparent DefaultMaterial that is also
        // metallic gets 100, not 0.01. Name keywords only apply to materials that none of the
        // earlier cases matched.
        var grid_weight = material?.MainMaterial switch
        {
            null => 0.0f, // no material
            GlassMaterial => 100.0f,
            DefaultMaterial {Transparency: AlphaTransparencySettings{Opacity: < 1.0}} => 100.0f, // transparent material
            DefaultMaterial {Reflection.Metallic: > 0.0} => 0.01f, // metallic material
            FoliageMaterial or GrassMaterial or SelfIlluminatedMaterial or WaterMaterial or CarpetMaterial => 0.001f, // soft material
            { Name: { } name } when ContainsKeyword(name) => 10.0f, // material name contains "Wall", "Floor", "Roof" or "Ceiling"
            _ => 1.0f // default
        };

        return new MaterialInfo(id, material, grid_weight);
    }


    /// <summary>
    /// Bounds are in world units, not voxels. float points are transformed into double precision
    /// before min/max.
    /// </summary>
    private static (dvec3, dvec3) GetWorldBounds(FlatWorldSnapshot world)
    {
        dvec3 worldBoundsIntMin = dvec3.MaxValue;
        dvec3 worldBoundsIntMax = dvec3.MinValue;

        foreach (var instance in world.Instances.Values)
        {
            ExportedModelContent content = world.Contents[instance.Content];

            Contract.Assert(content is not ExportedGeometry);

            if (content is FlatWorldGeometry geometry && geometry.BillboardConfiguration == BillboardConfiguration.None)
            {
                foreach (var face in geometry.Faces)
                {
                    foreach (vec3 point in face.Points)
                    {
                        var worldPoint = instance.Transformation.ApplyTo(point);
                        worldBoundsIntMin = glm.Min(worldBoundsIntMin, worldPoint);
                        worldBoundsIntMax = glm.Max(worldBoundsIntMax, worldPoint);
                    }
                }
            }
        }

        return (worldBoundsIntMin, worldBoundsIntMax);
    }

    /// <summary>
    /// The cube spans [cubePoint, cubePoint + 1] with half-extent 0.5 plus epsilon. A triangle
    /// lying exactly in the plane x = 3.0 therefore overlaps both cube 2 and cube 3.
    /// </summary>
    internal static bool UnitCubeIntersectsTriangle(ivec3 cubePoint, dvec3 a, dvec3 b, dvec3 c)
    {
        const double epsilon = 1e-5;

        return IntersectionTest.TriBoxOverlap((dvec3)cubePoint + new dvec3(0.5), new dvec3(0.5 + epsilon), a, b, c);
    }

    /// <summary>
    /// The six branches cover every ordering of the extents, with ties going to the first matching
    /// branch. Each branch permutes so that x has the largest extent and z the smallest. Example:
    /// extents (2, 5, 9) take the zyx branch, and setGrid(x, y, z) then writes grid[z, y, x]. The
    /// delegate captures grid, builder and materialInfo, so one closure is allocated per
    /// multi-voxel triangle.
    /// </summary>
    internal static Action<int, int, int> SortCoordinates(ref ivec3 min, ref ivec3 max, ref dvec3 pointA, ref dvec3 pointB, ref dvec3 pointC, VoxelBitGridView grid, MaterialLookupBuilder builder, MaterialInfo materialInfo)
    {
        ivec3 extent = max - min;
        Action<int, int, int> setGrid;

        if (extent.x <= extent.y && extent.y <= extent.z) // swap z-x
        {
            min = min.swizzle.zyx; max = max.swizzle.zyx; pointA = pointA.swizzle.zyx; pointB = pointB.swizzle.zyx; pointC = pointC.swizzle.zyx;
            setGrid = (x, y, z) => { grid[z, y, x] = true; if (materialInfo.Material is not null) builder.Add(new(z, y, x), materialInfo.MaterialId, materialInfo.MaterialWeight); };
        }
        else if (extent.x <= extent.z && extent.z <= extent.y) // rotate to y-z-x
        {
            min = min.swizzle.yzx; max = max.swizzle.yzx; pointA = pointA.swizzle.yzx; pointB = pointB.swizzle.yzx; pointC = pointC.swizzle.yzx;
            setGrid = (x, y, z) => { grid[z, x, y] = true; if (materialInfo.Material is not null) builder.Add(new(z, x, y), materialInfo.MaterialId, materialInfo.MaterialWeight); };
        }
        else if (extent.y <= extent.x && extent.x <= extent.z) // rotate to z-x-y
        {
            min = min.swizzle.zxy; max = max.swizzle.zxy; pointA = pointA.swizzle.zxy; pointB = pointB.swizzle.zxy; pointC = pointC.swizzle.zxy;
            setGrid = (x, y, z) => { grid[y, z, x] = true; if (materialInfo.Material is not null) builder.Add(new(y, z, x), materialInfo.MaterialId, materialInfo.MaterialWeight); };
        }
        else if (extent.y <= extent.z && extent.z <= extent.x) // swap y-z
        {
            min = min.swizzle.xzy; max = max.swizzle.xzy; pointA = pointA.swizzle.xzy; pointB = pointB.swizzle.xzy; pointC = pointC.swizzle.xzy;
            setGrid = (x, y, z) => { grid[x, z, y] = true; if (materialInfo.Material is not null) builder.Add(new(x, z, y), materialInfo.MaterialId, materialInfo.MaterialWeight); };
        }
        else if (extent.z <= extent.x && extent.x <= extent.y) // swap y-x
        {
            min = min.swizzle.yxz; max = max.swizzle.yxz; pointA = pointA.swizzle.yxz; pointB = pointB.swizzle.yxz; pointC = pointC.swizzle.yxz;
            setGrid = (x, y, z) => { grid[y, x, z] = true; if (materialInfo.Material is not null) builder.Add(new(y, x, z), materialInfo.MaterialId, materialInfo.MaterialWeight); };
        }
        else // do not swap - already sorted in the increasing direction
        {
            setGrid = (x, y, z) => { grid[x, y, z] = true; if (materialInfo.Material is not null) builder.Add(new(x, y, z), materialInfo.MaterialId, materialInfo.MaterialWeight); };
        }
        return setGrid;
    }

    /// <summary>
    /// For each z layer, this finds the contiguous run [idxMin, idxMax] of x cells hit in each y
    /// row. The first row with hits is scanned fully. Later rows start from the previous run and
    /// move its ends outward while cells hit, or inward while they miss. This relies on a
    /// triangle's cross-section with a row being a single interval.
    /// </summary>
    internal static void ProcessLayerByLayer(ivec3 min, ivec3 max, dvec3 pointA, dvec3 pointB, dvec3 pointC, Action<int, int, int> setGrid)
    {
        for (int z = min.z; z <= max.z; z++)
        {
            int idxMin = int.MaxValue;
            int idxMax = int.MinValue;
            for (int y = min.y; y <= max.y; y++)
            {
                // Sentinels mean no row in this layer has hit yet, so rows keep getting full scans
                // until one does.
                if (idxMin == int.MaxValue && idxMax == int.MinValue)
                {
                    for (int x = min.x; x <= max.x; x++)
                    {
                        if (UnitCubeIntersectsTriangle(new(x, y, z), pointA, pointB, pointC))
                        {
                            setGrid(x, y, z);
                            if (idxMin == int.MaxValue)
                            {
                                idxMin = x;
                            }
                            idxMax = x;
                        }
                        else if (idxMax != int.MinValue)
                        {
                            // After a run has started, the first miss ends the row because the hit
                            // cells form one interval.
                            break;
                        }
                    }
                    continue;
                }

                // If the old left end still hits, grow leftward; otherwise shrink rightward to the
                // first hitting cell.
                if (UnitCubeIntersectsTriangle(new(idxMin, y, z), pointA, pointB, pointC))
                {
                    while (idxMin > min.x && UnitCubeIntersectsTriangle(new(idxMin - 1, y, z), pointA, pointB, pointC))
                    {
                        idxMin--;
                    }
                }
                else
                {
                    idxMin++;
                    while (idxMin <= idxMax && !UnitCubeIntersectsTriangle(new(idxMin, y, z), pointA, pointB, pointC))
                    {
                        idxMin++;
                    }

                    // No cell of the previous run hits in this row, so the layer is treated as
                    // finished and the y loop stops.
                    if (idxMin > idxMax)
                    {
                        break;
                    }
                }

                // The right end is adjusted symmetrically, bounded by max.x when growing and by
                // idxMin when shrinking.
                if (UnitCubeIntersectsTriangle(new(idxMax, y, z), pointA, pointB, pointC))
                {
                    while (idxMax < max.x && UnitCubeIntersectsTriangle(new(idxMax + 1, y, z), pointA, pointB, pointC))
                    {
                        idxMax++;
                    }
                }
                else
                {
                    idxMax--;
                    while (idxMax >= idxMin && !UnitCubeIntersectsTriangle(new(idxMax, y, z), pointA, pointB, pointC))
                    {
                        idxMax--;
                    }

                    if (idxMin > idxMax)
                    {
                        break;
                    }
                }

                // Cells between the two verified ends are set without testing, relying on the
                // row's hits being contiguous.
                for (int x = idxMin; x <= idxMax; x++)
                {
                    setGrid(x, y, z);
                }
            }
        }
    }
}
