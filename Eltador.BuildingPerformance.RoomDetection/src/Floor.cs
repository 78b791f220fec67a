/*
 * A building's level and its world height; the detector numbers levels from the top.
 */
using System.Runtime.InteropServices;

namespace Eltador.BuildingPerformance.RoomDetection;

[StructLayout(LayoutKind.Sequential)]
public readonly record struct Floor(int FloorIndex, double Height, int BuildingIndex);
