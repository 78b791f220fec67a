namespace Eltador.Integration.Extensions;

public static class EnumerableExtensions
{
    /// <summary>
    /// The smallest value and the index of its first occurrence.
    /// </summary>
    public static (int Index, double Value) MinIndex(this IEnumerable<double> values) => Find(values, (a, b) => a < b);

    /// <summary>
    /// The largest value and the index of its first occurrence.
    /// </summary>
    public static (int Index, double Value) MaxIndex(this IEnumerable<double> values) => Find(values, (a, b) => a > b);

    private static (int Index, double Value) Find(IEnumerable<double> values, Func<double, double, bool> isBetter)
    {
        var result = (Index: -1, Value: double.NaN);
        var index = 0;
        foreach (var value in values)
        {
            if (result.Index < 0 || isBetter(value, result.Value))
                result = (index, value);
            index++;
        }

        return result.Index < 0 ? throw new InvalidOperationException("Sequence contains no elements") : result;
    }
}
