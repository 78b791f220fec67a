namespace Eltador.Core;

/// <summary>
/// Base of classes that release what they hold in <see cref="Dispose(bool)"/>; <see cref="Dispose()"/> runs it once.
/// </summary>
public abstract class Disposable : IDisposable
{
    private int _disposed;

    public void Dispose()
    {
        if (Interlocked.Exchange(ref _disposed, 1) != 0)
            return;

        Dispose(true);
        GC.SuppressFinalize(this);
    }

    protected virtual void Dispose(bool disposing)
    {
    }
}
