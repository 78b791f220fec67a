using System.Runtime.InteropServices;

namespace Eltador.Integration.Extensions;

public static class DictionaryExtensions
{
    /// <summary>
    /// A reference to the value stored under <paramref name="key"/>, added as default when missing.
    /// </summary>
    public static ref TValue? GetValueRefOrAddDefault<TKey, TValue>(this Dictionary<TKey, TValue> dictionary, TKey key, out bool exists)
        where TKey : notnull =>
        ref CollectionsMarshal.GetValueRefOrAddDefault(dictionary, key, out exists);
}

/// <summary>
/// The same look-up for callers that hold the flag in a variable of their own (a method can't differ from the one
/// above by ref/out alone).
/// </summary>
public static class DictionaryRefExtensions
{
    public static ref TValue? GetValueRefOrAddDefault<TKey, TValue>(this Dictionary<TKey, TValue> dictionary, TKey key, ref bool exists)
        where TKey : notnull =>
        ref CollectionsMarshal.GetValueRefOrAddDefault(dictionary, key, out exists);
}
