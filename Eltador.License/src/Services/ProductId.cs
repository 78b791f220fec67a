/*
 * Identifies a known product by a pair of 32-bit values. Equality compares both halves, and the
 * two predefined products each have a readable name.
 */
namespace Eltador.License.Services;

/// <summary>
/// Represents the name of a known product.
/// </summary>
#pragma warning disable CA1815 // Override equals and operator equals on value types
public readonly struct ProductId
{
    private readonly uint _id0;
    private readonly uint _id1;

    public static ProductId Eltador { get; } = new(0xA2CE8AA9u, 0x9F886C6Cu);
    public static ProductId Impact { get; } = new(0x74C76045u, 0xFF667C33u);

    private ProductId(uint id0, uint id1)
    {
        _id0 = id0;
        _id1 = id1;
    }

    public bool Equals(ProductId other)
    {
        // Both halves must match; the hash code likewise combines both, so equal IDs hash alike.
        return _id0 == other._id0 && _id1 == other._id1;
    }

    public override bool Equals(object? obj)
    {
        return obj is ProductId other && Equals(other);
    }

    public override int GetHashCode()
    {
        return HashCode.Combine(_id0, _id1);
    }

    public static bool operator ==(ProductId left, ProductId right) => left.Equals(right);
    public static bool operator !=(ProductId left, ProductId right) => !left.Equals(right);

    public override string ToString()
    {
        if (this == Eltador)
            return "Eltador";
        if (this == Impact)
            return "Impact";

        // The constructor is private, so default(ProductId) is the only other reachable value
        // here. It throws with the 16 hex digits 0000000000000000.
        throw new Exception($"Unknown product ID: {_id0:X8}{_id1:X8}");
    }
}
