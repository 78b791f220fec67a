/*
 * Lists the five kinds a voxel can be classified as.
 */
namespace Eltador.BuildingPerformance.RoomDetection;

public enum VoxelKind
{
    Geometry,

    PatchWork,

    Border,

    Opening,

    Cluster
}
