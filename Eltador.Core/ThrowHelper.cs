namespace Eltador;

public static class ThrowHelper
{
    /// <summary>
    /// Throws when a condition the caller relies on does not hold.
    /// </summary>
    public static void ThrowIfFalse(bool condition)
    {
        if (!condition)
            throw new InvalidOperationException("A condition that must hold was false.");
    }
}
