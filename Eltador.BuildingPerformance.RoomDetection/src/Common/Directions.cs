using GlmSharp;

namespace Eltador.BuildingPerformance.RoomDetection.Common;

public static class Directions
{
    /// <summary>
    /// Forward is negative Y and Up is negative Z, so "up" decreases the Z index of a voxel.
    /// </summary>
    public static ivec3 Left { get; } = new ( -1, 0, 0 );
    public static ivec3 Right { get; } = new ( 1, 0, 0 );
    public static ivec3 Forward { get; } = new ( 0, -1, 0 );
    public static ivec3 Backward { get; } = new ( 0, 1, 0 );
    public static ivec3 Up { get; } = new ( 0, 0, -1 );
    public static ivec3 Down { get; } = new ( 0, 0, 1 );

    /// <summary>
    /// Built from the properties above, which are already initialized because static initializers
    /// run in textual order.
    /// </summary>
    private static readonly Directional<ivec3> Vectors = new ()
    {
        Left = Left,
        Right = Right,
        Forward = Forward,
        Backward = Backward,
        Up = Up,
        Down = Down
    };

    /// <summary>
    /// Converts the specified direction index to its corresponding unit vector in 3D space.
    /// </summary>
    /// <returns>An <see cref="ivec3"/> representing the unit vector that points in the specified direction.</returns>
    public static ivec3 ToVecI(int directionIndex) => Vectors[directionIndex];

    /// <summary>
    /// Converts the specified direction to its corresponding unit vector in 3D space.
    /// </summary>
    /// <param name="direction">The direction to convert to a vector. Determines the axis and sign of the resulting <see cref="ivec3"/>.</param>
    /// <returns>An <see cref="ivec3"/> representing the unit vector that points in the specified direction.</returns>
    public static ivec3 ToVecI(this Direction direction) => Vectors[(int)direction];
}
