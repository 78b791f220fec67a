/*
 * Pairs a cluster id with the integer voxel box that bounds it.
 */
using System.Runtime.InteropServices;

namespace Eltador.BuildingPerformance.RoomDetection;

[StructLayout(LayoutKind.Sequential)]
public readonly record struct Cluster(ClusterId Id, IntBox Bounds);
