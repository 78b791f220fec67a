/*
 * Wraps semaphore waits in a disposable releaser so a using block frees the slot.
 */
namespace Eltador.Integration.Extensions;

public static class SemaphoreSlimExtensions
{
    /// <summary>
    /// Waits for the semaphore; disposing the result releases it.
    /// </summary>
    public static IDisposable WaitScoped(this SemaphoreSlim semaphore)
    {
        semaphore.Wait();
        return new Releaser(semaphore);
    }

    /// <summary>
    /// A cancelled wait throws before any releaser exists, so nothing is released.
    /// </summary>
    public static async Task<IDisposable> WaitScopedAsync(this SemaphoreSlim semaphore, CancellationToken cancellationToken = default)
    {
        await semaphore.WaitAsync(cancellationToken).ConfigureAwait(false);
        return new Releaser(semaphore);
    }

    private sealed class Releaser(SemaphoreSlim semaphore) : IDisposable
    {
        private int _released;

        public void Dispose()
        {
            // The flag makes a repeated Dispose release the slot only once.
            if (Interlocked.Exchange(ref _released, 1) == 0)
                semaphore.Release();
        }
    }
}
