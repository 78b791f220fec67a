namespace Eltador.Network;

/// <summary>
/// Sends the parts' HTTP requests, so that a provider can add to them (e.g. authorization) on the way.
/// </summary>
public interface IHttpProvider
{
    /// <summary>
    /// Sends the request; a <paramref name="timeout"/> that passes raises <see cref="TimeoutException"/>.
    /// </summary>
    Task<HttpResponseMessage> SendAsync(HttpRequestMessage request, CancellationToken cancellationToken = default, TimeSpan? timeout = null);
}

public static class HttpProviderExtensions
{
    public static Task<HttpResponseMessage> SendAsync(this IHttpProvider httpProvider, HttpMethod method, Uri uri, HttpContent? content, CancellationToken cancellationToken, TimeSpan? timeout = null)
    {
        var request = new HttpRequestMessage(method, uri) { Content = content };
        return httpProvider.SendAsync(request, cancellationToken, timeout);
    }
}
