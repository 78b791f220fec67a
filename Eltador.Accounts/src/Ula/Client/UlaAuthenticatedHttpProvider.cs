/*
 * Wraps another IHttpProvider so that each request carries the current ULA bearer token. It awaits
 * the token manager's setup, reads the token, sets the Authorization header, then forwards the
 * request.
 */
using System.Net.Http.Headers;
using Eltador.Network;

namespace Eltador.Accounts.Ula.Client;

public sealed class UlaAuthenticatedHttpProvider : IHttpProvider
{
	private IHttpProvider _httpProvider;

	private IUlaTokenManager _ulaTokenManager;

	public UlaAuthenticatedHttpProvider(IHttpProvider httpProvider, IUlaTokenManager tokenManager)
	{
		_httpProvider = httpProvider;
		_ulaTokenManager = tokenManager;
	}

	public async Task<HttpResponseMessage> SendAsync(HttpRequestMessage request, CancellationToken cancellationToken = default, TimeSpan? timeout = null)
	{
		await _ulaTokenManager.EnsureInitializedAsync(cancellationToken).ConfigureAwait(false);

		string? token = _ulaTokenManager.UlaToken;
		// A null or empty token clears the header, so a reused request never keeps an older token.
		request.Headers.Authorization = !string.IsNullOrEmpty(token)
			? new AuthenticationHeaderValue("Bearer", token)
			: null;

		return await _httpProvider.SendAsync(request, cancellationToken, timeout).ConfigureAwait(false);
	}
}
