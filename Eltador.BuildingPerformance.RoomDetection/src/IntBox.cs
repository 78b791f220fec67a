using System.Text;
using Eltador.Integration.Extensions;
using GlmSharp;

namespace Eltador.BuildingPerformance.RoomDetection;

/// <summary>
/// A three dimensional grid aligned box
/// </summary>
public readonly record struct IntBox
{
    /// <summary>
    /// Empty is the all-zero box, so its Size is (1,1,1) and it equals the single-point box at the
    /// origin.
    /// </summary>
    public static readonly IntBox Empty = default;

    /// <summary>
    /// Corner point of the box with the lowest x, y, and z
    /// </summary>
    public readonly ivec3 Min;

    /// <summary>
    /// Corner point of the box with the highest x, y, and z
    /// </summary>
    public readonly ivec3 Max;

    /// <summary>
    /// Min and Max are both inclusive. For example, Min (0,0,0) and Max (2,1,0) give a size of
    /// (3,2,1) and a volume of 6.
    /// </summary>
    public ivec3 Size => Max - Min + 1;
    public int Volume => Size.Product();

    public IntBox(ivec3 min, ivec3 max)
    {
        Min = min;
        Max = max;
    }

    public IntBox(ivec3 point)
    {
        Min = point;
        Max = point;
    }

    /// <summary>
    /// Size is counted in voxels. For example, offset (4,0,0) with size (2,2,2) gives Max (5,1,1).
    /// </summary>
    public static IntBox FromSize(ivec3 offset, ivec3 size) => new(offset, offset + size - 1);

    /// <summary>
    /// Enlarge the box to contain the given point
    /// </summary>
    public IntBox Union(ivec3 point) => new(ivec3.Min(point, Min), ivec3.Max(point, Max));

    public IntBox Union(IntBox other) => new(ivec3.Min(Min, other.Min), ivec3.Max(Max, other.Max));

    /// <summary>
    /// Move the box by the given offset
    /// </summary>
    public IntBox Translate(ivec3 offset) => new(Min + offset, Max + offset);

    /// <summary>
    /// Calculate the intersection between the given box and this one, or <see cref="Empty"/> if they don't overlap
    /// </summary>
    public IntBox Intersection(IntBox other)
    {
        var min = ivec3.Max(Min, other.Min);
        var max = ivec3.Min(Max, other.Max);
        // An overlap needs min <= max on every axis. Boxes that share only a face still intersect
        // in a one-voxel-thick box.
        if (!(min <= max == bvec3.Ones))
            return Empty;
        return new IntBox(min, max);
    }

    /// <summary>
    /// Grow the box by the given radius on all sides
    /// </summary>
    public IntBox Grow(int radius) => new(Min - radius, Max + radius);

    /// <summary>
    /// Check if the given box lies strictly inside this one without touching its sides
    /// </summary>
    public bool StrictlyContains(IntBox box) => (Min < box.Min) == bvec3.Ones && (Max > box.Max) == bvec3.Ones;


    private bool PrintMembers(StringBuilder sb)
    {
        sb.Append($"Min = {Min.Fx()}, Max = {Max.Fx()}, Size = {Size.Fx()}");
        return true;
    }
}
