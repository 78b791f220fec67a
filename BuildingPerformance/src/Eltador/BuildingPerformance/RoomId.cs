/*
 * Typed long identifiers keep room, floor and building IDs from being mixed up, each with an
 * Invalid value of -1.
 */
namespace Eltador.BuildingPerformance;

public readonly record struct RoomId(long Id) {
    public static readonly RoomId Invalid = new(-1);

    /// <summary>
    /// X4 pads to at least four uppercase hex digits, so Id 255 prints R-00FF, and Invalid prints
    /// R-FFFFFFFFFFFFFFFF.
    /// </summary>
    public override string ToString()
        => $"R-{this.Id:X4}";
}

public readonly record struct FloorId(long Id) {
    public static readonly FloorId Invalid = new(-1);

    public override string ToString()
        => $"F-{this.Id:X4}";
}

public readonly record struct BuildingId(long Id) {
    public static readonly BuildingId Invalid = new(-1);

    public override string ToString()
        => $"B-{this.Id:X4}";
}
