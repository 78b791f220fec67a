/*
 * Sends requests over one process-wide HttpClient and enforces a per-call timeout through a linked
 * cancellation source. An expired timeout becomes TimeoutException, while the caller's own
 * cancellation still surfaces as cancellation.
 */
namespace Eltador.Network;

/// <summary>
/// Plain HTTP over one shared <see cref="HttpClient"/>, with a timeout per call.
/// </summary>
public sealed class HttpProvider : IHttpProvider
{
    private static readonly TimeSpan DefaultTimeout = TimeSpan.FromSeconds(100);

    /// <summary>
    /// The client's own timeout is switched off so that only the per-call timeout applies.
    /// </summary>
    private static readonly HttpClient Client = new() { Timeout = Timeout.InfiniteTimeSpan };

    public async Task<HttpResponseMessage> SendAsync(HttpRequestMessage request, CancellationToken cancellationToken = default, TimeSpan? timeout = null)
    {
        using var timeoutSource = CancellationTokenSource.CreateLinkedTokenSource(cancellationToken);
        timeoutSource.CancelAfter(timeout ?? DefaultTimeout);
        try
        {
            return await Client.SendAsync(request, timeoutSource.Token).ConfigureAwait(false);
        }
        catch (OperationCanceledException exception) when (!cancellationToken.IsCancellationRequested)
        {
            // The filter leaves the caller's cancellation untouched; only cancellation from the
            // timer becomes a timeout.
            throw new TimeoutException($"{request.Method} {request.RequestUri} timed out.", exception);
        }
    }
}
