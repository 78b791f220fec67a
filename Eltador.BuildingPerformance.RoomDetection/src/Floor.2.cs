/*
 * Holds a floor's level number, elevation and the index of its building.
 */
namespace Eltador.BuildingPerformance.RoomDetection;

public readonly record struct Floor(int Level, double Elevation, int Building);
