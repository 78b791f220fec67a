using Chaos.WebServices.Endpoints;
using Eltador.Authentication;

namespace Eltador.WebServices;

/// <summary>
/// Base of the clients whose calls go out with the account's authorization (the provider adds it).
/// </summary>
public abstract class AuthorizedApiClient : ErrorHandlingApiClient
{
    protected AuthorizedApiClient(IAuthenticateHttpProvider httpProvider, IEndpoint endpoint, string basePath)
        : base(httpProvider, endpoint, basePath)
    {
    }

    /// <summary>
    /// Reads an absolute address as given, outside the endpoint; <c>byte[]</c> reads the raw body.
    /// </summary>
    [Obsolete("Takes an absolute address that bypasses the endpoint; use the path overload for the service's routes.")]
    protected Task<T> GetAsync<T>(Uri uri, CancellationToken cancellationToken) =>
        SendAsync<T>(HttpMethod.Get, uri, null, cancellationToken);

    protected Task<T> PostAsync<T>(HttpContent content, string path, CancellationToken cancellationToken) =>
        SendAsync<T>(HttpMethod.Post, GetUri(path), content, cancellationToken);

    protected async Task PostAsync(HttpContent content, Uri uri, CancellationToken cancellationToken, TimeSpan timeout)
    {
        using var response = await SendAsync(HttpMethod.Post, uri, content, cancellationToken, timeout).ConfigureAwait(false);
    }
}
