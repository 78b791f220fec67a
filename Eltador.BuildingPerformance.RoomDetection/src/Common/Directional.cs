using System.Runtime.CompilerServices;

namespace Eltador.BuildingPerformance.RoomDetection.Common;

/// <summary>
/// Represents a container that holds six elements, typically used to associate values with
/// different directional orientations.
/// </summary>
/// <remarks>The Directional<T> structure provides named properties for each cardinal direction and an
/// indexer that allows access by <see cref="Direction"/>. This is useful for scenarios
/// such as spatial navigation, grid directions, or storing per-direction metadata. The structure uses inline array
/// semantics for efficient memory layout and access.</remarks>
/// <typeparam name="T">The type of the element stored for each direction.</typeparam>
[InlineArray(6)]
public struct Directional<T>
{
    /// <summary>
    /// The single field is the first of six inline elements; the integer indexer over it comes from
    /// InlineArray, so indices 0 to 5 are valid and anything else throws.
    /// </summary>
    private T _;

    public T Left
    {
        get => this[0];
        set => this[0] = value;
    }

    public T Right
    {
        get => this[1];
        set => this[1] = value;
    }

    public T Forward
    {
        get => this[2];
        set => this[2] = value;
    }

    public T Backward
    {
        get => this[3];
        set => this[3] = value;
    }

    public T Up
    {
        get => this[4];
        set => this[4] = value;
    }

    public T Down
    {
        get => this[5];
        set => this[5] = value;
    }

    /// <summary>
    /// Casts the enum to its slot, so the Direction member order must match the slot numbers used
    /// by the named properties above.
    /// </summary>
    public T this[Direction direction]
    {
        get => this[(int)direction];
        set => this[(int)direction] = value;
    }
}
