/*
 * Names six directions whose integer values index the slots of Directional, so the member order
 * must match Left to Down.
 */
namespace Eltador.BuildingPerformance.RoomDetection.Common;

public enum Direction
{
    Left,
    Right,
    Forward,
    Backward,
    Up,
    Down
}
