/*
 * Wraps a 16-bit cluster number and reserves some values as markers: 0 is the exterior, the top
 * three values mark unset, border and opening voxels, and 1 to MaxId are real clusters.
 * Conversions to and from ushort are implicit. Equality, hashing and ordering all use the raw
 * number.
 */
using System;
using System.Runtime.InteropServices;

namespace Eltador.BuildingPerformance.RoomDetection;

[StructLayout(LayoutKind.Sequential)]
public readonly struct ClusterId : IEquatable<ClusterId>, IComparable<ClusterId>
{
    public readonly ushort Id;

    public ClusterId(ushort id)
    {
        Id = id;
    }

    /// <summary>
    /// Any id outside 1 to MaxId counts as special, including the unnamed values between MaxId and
    /// Opening.
    /// </summary>
    public bool IsSpecial => Id is > MaxId or Exterior;

    public bool IsUnset => Id == Unset;

    public bool IsExterior => Id == Exterior;

    /// <summary>
    /// Openings count as borders, so building grouping joins rooms across openings as well as
    /// across walls.
    /// </summary>
    public bool IsBorder => Id is Border or Opening;

    public bool IsOpening => Id == Opening;


    public const ushort Unset = ushort.MaxValue;
    public const ushort Border = Unset - 1;
    public const ushort Opening = Unset - 2;
    public const ushort Exterior = 0;
    public const ushort MaxId = 65519;
    public const ushort MinId = 1;
    /// <summary>
    /// Seed of the cluster that holds the space outside every room.
    /// </summary>
    public const ushort Background = Exterior;
    /// <summary>
    /// Marks the voxels of erased (too small) clusters as unset again, so growth hands them to the rooms around.
    /// </summary>
    public const ushort NullCluster = Unset;

    public ClusterId GetNext()
    {
        var next = new ClusterId((ushort)(Id + 1));
        // Stepping past MaxId throws rather than running into the marker values: 65519 would give
        // 65520, which is rejected.
        return next.Id > MaxId ? throw new OverflowException("Cluster ID overflow") : next;
    }

    public int CompareTo(ClusterId other)
    {
        return Id.CompareTo(other.Id);
    }

    public bool Equals(ClusterId other) => Id.Equals(other.Id);

    public override bool Equals(object? obj) => obj is ClusterId other && Equals(other);

    public override int GetHashCode() => Id.GetHashCode();

    public static implicit operator ClusterId(ushort id) => new(id);
    public static implicit operator ushort(ClusterId id) => id.Id;

    public static bool operator ==(ClusterId left, ClusterId right) => left.Equals(right);
    public static bool operator !=(ClusterId left, ClusterId right) => !left.Equals(right);

    /// <summary>
    /// Ordering follows the raw number, so Exterior sorts first and the markers sort after every
    /// real id.
    /// </summary>
    public static bool operator <(ClusterId left, ClusterId right) => left.Id < right.Id;
    public static bool operator >(ClusterId left, ClusterId right) => left.Id > right.Id;
    public static bool operator <=(ClusterId left, ClusterId right) => left.Id <= right.Id;
    public static bool operator >=(ClusterId left, ClusterId right) => left.Id >= right.Id;

    public override string ToString()
    {
        return Id switch
        {
            Unset => "Unset",
            Border => "Border",
            Opening => "Opening",
            Exterior => "Exterior",
            _ => $"Cluster {Id}",
        };
    }
}
