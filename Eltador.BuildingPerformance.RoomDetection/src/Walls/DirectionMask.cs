namespace Eltador.BuildingPerformance.RoomDetection.Walls;

/// <summary>
/// One bit per <see cref="Common.Direction"/>, in its order.
/// </summary>
[Flags]
public enum DirectionMask
{
    None = 0,
    Left = 1 << 0,
    Right = 1 << 1,
    Forward = 1 << 2,
    Backward = 1 << 3,
    Up = 1 << 4,
    Down = 1 << 5
}
