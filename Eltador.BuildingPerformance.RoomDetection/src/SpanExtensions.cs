/*
 * Returns true once count span elements fall inside the inclusive range; a count of zero or less
 * never matches.
 */
namespace Eltador.BuildingPerformance.RoomDetection;

public static class SpanExtensions {
    public static bool ContainsAtLeastInRange<T>(this Span<T> span, T minIncl, T maxIncl, int count)
        where T : IComparable<T>
    {
        foreach (var x in span)
            if (x.CompareTo(minIncl) >= 0 && x.CompareTo(maxIncl) <= 0 &&
                --count == 0)
                return true;
        return false;
    }
}
