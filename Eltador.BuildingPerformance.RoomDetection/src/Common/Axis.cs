/*
 * Names the three coordinate axes, X, Y and Z.
 */
namespace Eltador.BuildingPerformance.RoomDetection.Common;

public enum Axis
{
    X,
    Y,
    Z
}
