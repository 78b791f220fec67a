using Chaos.WebServices.Endpoints;
using Eltador.Network;
using Eltador.WebServices.Errors;
using Newtonsoft.Json;

namespace Eltador.WebServices;

/// <summary>
/// Base of the JSON web-service clients: the routes of one endpoint under a base path. Whatever goes wrong in a
/// call is raised as an <see cref="ApiClientException"/>.
/// </summary>
public abstract class ErrorHandlingApiClient
{
    private readonly IHttpProvider _httpProvider;
    private readonly IEndpoint _endpoint;
    private readonly string _basePath;

    protected ErrorHandlingApiClient(IHttpProvider httpProvider, IEndpoint endpoint, string basePath)
    {
        _httpProvider = httpProvider;
        _endpoint = endpoint;
        _basePath = basePath;
    }

    protected ApiClientOptions Options { get; private set; } = new();

    protected void UseOptions(ApiClientOptions options) => Options = options;

    protected Task<T> GetAsync<T>(string path, CancellationToken cancellationToken) =>
        SendAsync<T>(HttpMethod.Get, GetUri(path), null, cancellationToken);

    /// <summary>
    /// The endpoint's address, then the base path, then <paramref name="path"/>: each keeps its own segments, so
    /// a path starting with "/" still goes under the base path.
    /// </summary>
    protected Uri GetUri(string path) =>
        new($"{_endpoint.Uri.ToString().TrimEnd('/')}/{_basePath.Trim('/')}/{path.TrimStart('/')}");

    protected async Task<T> SendAsync<T>(HttpMethod method, Uri uri, HttpContent? content, CancellationToken cancellationToken, TimeSpan? timeout = null)
    {
        using var response = await SendAsync(method, uri, content, cancellationToken, timeout).ConfigureAwait(false);
        if (typeof(T) == typeof(byte[]))
            return (T)(object)await response.Content.ReadAsByteArrayAsync(cancellationToken).ConfigureAwait(false);

        var json = await response.Content.ReadAsStringAsync(cancellationToken).ConfigureAwait(false);
        try
        {
            return JsonConvert.DeserializeObject<T>(json, Options.SerializerSettings)
                ?? throw new JsonSerializationException("The answer is empty.");
        }
        catch (JsonException exception)
        {
            throw new ApiClientException(new ApiError { Kind = ApiErrorKind.UnexpectedResponse, Message = $"{method} {uri} answered what can't be read: {exception.Message}" });
        }
    }

    protected Task<HttpResponseMessage> SendAsync(HttpMethod method, Uri uri, HttpContent? content, CancellationToken cancellationToken, TimeSpan? timeout = null) =>
        ErrorHandlingAuthenticateHttpProvider.SendAsync(_httpProvider, new HttpRequestMessage(method, uri) { Content = content }, cancellationToken, timeout);
}
