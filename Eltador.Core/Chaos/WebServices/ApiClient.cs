/*
 * Sends JSON requests to one endpoint and reads JSON answers. GetAsync and both PostAsync
 * overloads go through SendAsync. SendAsync resolves the path against the endpoint's base address,
 * adds the escaped query, and serializes any body with the options' serializer. It then sends the
 * request through the HTTP provider. The typed calls deserialize with the same options and dispose
 * the response afterwards.
 */
using System.Net.Http.Json;
using Chaos.WebServices.Endpoints;
using Eltador.Network;

namespace Chaos.WebServices;

/// <summary>
/// JSON calls to the routes of one endpoint. An answer outside 2xx raises <see cref="HttpRequestException"/>
/// carrying its status code.
/// </summary>
public class ApiClient
{
    private readonly IHttpProvider _httpProvider;
    private readonly IEndpoint _endpoint;
    private readonly ApiClientOptions _options;

    public ApiClient(IHttpProvider httpProvider, IEndpoint endpoint, ApiClientOptions options)
    {
        _httpProvider = httpProvider;
        _endpoint = endpoint;
        _options = options;
    }

    public async Task<T> GetAsync<T>(string path, IEnumerable<KeyValuePair<string, string>>? query, CancellationToken cancellationToken = default)
    {
        // The response is disposed once its body has been read.
        using var response = await SendAsync(HttpMethod.Get, path, null, query, cancellationToken).ConfigureAwait(false);
        return await ReadAsync<T>(response, cancellationToken).ConfigureAwait(false);
    }

    /// <summary>
    /// Returns the response undisposed, so the caller owns it and must dispose it.
    /// </summary>
    public Task<HttpResponseMessage> PostAsync(string path, object? body, IEnumerable<KeyValuePair<string, string>>? query, CancellationToken cancellationToken = default) =>
        SendAsync(HttpMethod.Post, path, body, query, cancellationToken);

    public async Task<T> PostAsync<T>(string path, object? body, IEnumerable<KeyValuePair<string, string>>? query, CancellationToken cancellationToken = default)
    {
        using var response = await SendAsync(HttpMethod.Post, path, body, query, cancellationToken).ConfigureAwait(false);
        return await ReadAsync<T>(response, cancellationToken).ConfigureAwait(false);
    }

    private async Task<HttpResponseMessage> SendAsync(HttpMethod method, string path, object? body, IEnumerable<KeyValuePair<string, string>>? query, CancellationToken cancellationToken)
    {
        var uri = new UriBuilder(new Uri(_endpoint.Uri, path));
        if (query is not null)
            uri.Query = string.Join("&", query.Select(pair => $"{Uri.EscapeDataString(pair.Key)}={Uri.EscapeDataString(pair.Value)}"));

        var request = new HttpRequestMessage(method, uri.Uri);
        if (body is not null)
            request.Content = JsonContent.Create(body, body.GetType(), options: _options.SerializerOptions);

        var response = await _httpProvider.SendAsync(request, cancellationToken).ConfigureAwait(false);
        if (!response.IsSuccessStatusCode)
        {
            response.Dispose();
            throw new HttpRequestException($"{method} {uri.Uri} answered {(int)response.StatusCode} {response.StatusCode}.", null, response.StatusCode);
        }
        return response;
    }

    /// <summary>
    /// A JSON body of null yields null despite the non-nullable T.
    /// </summary>
    private async Task<T> ReadAsync<T>(HttpResponseMessage response, CancellationToken cancellationToken) =>
        (await response.Content.ReadFromJsonAsync<T>(_options.SerializerOptions, cancellationToken).ConfigureAwait(false))!;
}
