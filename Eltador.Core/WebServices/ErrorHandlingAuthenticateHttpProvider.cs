/*
 * Wraps another authenticating provider so that timeouts, network errors and answers outside 2xx
 * surface as ApiClientException with an ApiErrorKind. The instance SendAsync and the static
 * SendAsync share one path, and ErrorHandlingApiClient calls the static one with any
 * IHttpProvider. GetAuthenticatedUserAsync passes straight through without this handling.
 */
using System.Net;
using Eltador.Authentication;
using Eltador.Network;
using Eltador.WebServices.Errors;

namespace Eltador.WebServices;

/// <summary>
/// Passes requests on to an <see cref="IAuthenticateHttpProvider"/> and turns what goes wrong (no connection, a
/// timeout, an answer outside 2xx) into an <see cref="ApiClientException"/>.
/// </summary>
public sealed class ErrorHandlingAuthenticateHttpProvider : IAuthenticateHttpProvider
{
    private readonly IAuthenticateHttpProvider _httpProvider;

    public ErrorHandlingAuthenticateHttpProvider(IAuthenticateHttpProvider httpProvider)
    {
        _httpProvider = httpProvider;
    }

    public Task<HttpResponseMessage> SendAsync(HttpRequestMessage request, CancellationToken cancellationToken = default, TimeSpan? timeout = null) =>
        SendAsync(_httpProvider, request, cancellationToken, timeout);

    public Task<string> GetAuthenticatedUserAsync(string domain, CancellationToken cancellationToken = default) =>
        _httpProvider.GetAuthenticatedUserAsync(domain, cancellationToken);

    /// <summary>
    /// Sends through <paramref name="httpProvider"/>; the answer returned is a success.
    /// </summary>
    internal static async Task<HttpResponseMessage> SendAsync(IHttpProvider httpProvider, HttpRequestMessage request, CancellationToken cancellationToken, TimeSpan? timeout)
    {
        // Built before sending so that every error message names the call as its method and
        // address.
        var call = $"{request.Method} {request.RequestUri}";
        HttpResponseMessage response;
        try
        {
            response = await httpProvider.SendAsync(request, cancellationToken, timeout).ConfigureAwait(false);
        }
        catch (TimeoutException)
        {
            // The provider's timer reports a timeout as TimeoutException; cancellation by the
            // caller is not caught here and passes through unchanged.
            throw new ApiClientException(new ApiError { Kind = ApiErrorKind.Timeout, Message = $"{call} timed out." });
        }
        catch (HttpRequestException exception)
        {
            // HttpRequestException, such as a failed connection, becomes Network, and only its
            // message is carried into the error.
            throw new ApiClientException(new ApiError { Kind = ApiErrorKind.Network, Message = $"{call} failed: {exception.Message}" });
        }

        if (response.IsSuccessStatusCode)
            return response;

        var status = response.StatusCode;
        // The failed response is disposed here because it is not returned; only its status is kept
        // for the error.
        response.Dispose();
        // 401 and 403 map to Unauthorized, 404 maps to NotFound, and 500 and above map to
        // ServerError; any other code outside 2xx, e.g. 400 or 304, maps to UnexpectedResponse.
        var kind = status switch
        {
            HttpStatusCode.Unauthorized or HttpStatusCode.Forbidden => ApiErrorKind.Unauthorized,
            HttpStatusCode.NotFound => ApiErrorKind.NotFound,
            >= HttpStatusCode.InternalServerError => ApiErrorKind.ServerError,
            _ => ApiErrorKind.UnexpectedResponse
        };
        // The message gives both the number and the enum name, e.g. "answered 404 NotFound."
        throw new ApiClientException(new ApiError { Kind = kind, Message = $"{call} answered {(int)status} {status}." });
    }
}
