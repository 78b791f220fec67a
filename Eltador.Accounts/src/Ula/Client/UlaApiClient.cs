/*
 * Typed client for the local ULA service's v1 HTTP API, where each method maps to one relative
 * path. Every request goes through an ApiClient whose transport is a UlaAuthenticatedHttpProvider,
 * so the token manager's bearer token is attached before sending. Read methods return the body as
 * deserialized by ApiClient. The post methods that take only a request dispose the response and
 * call EnsureSuccessStatusCode, which throws HttpRequestException on a non-success status.
 */
using System.Net.Http;
using Autofac.Features.AttributeFilters;
using Chaos.WebServices;
using Chaos.WebServices.Endpoints;
using Eltador.Network;
using Eltador.Accounts.Ula.Dto;

namespace Eltador.Accounts.Ula.Client;

public sealed class UlaApiClient : IUlaApiClient
{
	private readonly ApiClient _apiClient;

	public UlaApiClient([KeyFilter(Authorization.NotRequired)] IHttpProvider httpProvider, IUlaTokenManager ulaTokenManager, IEndpoint endpoint)
	{
		// The wrapped provider has no auth of its own, so this wrapper is what adds the bearer
		// header to every call made here.
		_apiClient = new ApiClient(new UlaAuthenticatedHttpProvider(httpProvider, ulaTokenManager), endpoint, UlaWebServiceOptions.ApiClientOptions);
	}

	public async Task<ListAccountResponse> GetAccountsAsync(CancellationToken cancellationToken = default)
	{
		return await _apiClient.GetAsync<ListAccountResponse>("api/v1/accounts", null, cancellationToken).ConfigureAwait(false);
	}

	public async Task<ActiveAccountResponse?> GetActiveAccountAsync(CancellationToken cancellationToken = default)
	{
		// The nullable type argument means callers must handle a null result before reading the
		// token or account details.
		return await _apiClient.GetAsync<ActiveAccountResponse?>("api/v1/active_account", null, cancellationToken).ConfigureAwait(false);
	}

	public async Task<AccountEventResponse> GetLastEventAsync(CancellationToken cancellationToken = default)
	{
		return await _apiClient.GetAsync<AccountEventResponse>("api/v1/last_event", null, cancellationToken).ConfigureAwait(false);
	}

	public async Task LoginAccountAsync(LoginAccountRequest request, CancellationToken cancellationToken = default)
	{
		using HttpResponseMessage response = await _apiClient.PostAsync("api/v1/login", request, null, cancellationToken).ConfigureAwait(false);
		// Throws on any non-success status; the using disposes the response in both cases.
		response.EnsureSuccessStatusCode();
	}

	public async Task LogoutAccountAsync(LogoutAccountRequest request, CancellationToken cancellationToken = default)
	{
		using HttpResponseMessage response = await _apiClient.PostAsync("api/v1/logout", request, null, cancellationToken).ConfigureAwait(false);
		response.EnsureSuccessStatusCode();
	}

	public async Task<LogoutUrlResponse> LogoutAccountAsync(CancellationToken cancellationToken = default)
	{
		// Posts with no body and reads the logout URL from the reply. Unlike the other
		// LogoutAccountAsync overload, it takes no request and makes no status check of its own.
		return await _apiClient.PostAsync<LogoutUrlResponse>("api/v1/logout_url", null, null, cancellationToken).ConfigureAwait(false);
	}

	public async Task SwitchAccountAsync(SwitchAccountRequest request, CancellationToken cancellationToken = default)
	{
		using HttpResponseMessage response = await _apiClient.PostAsync("api/v1/switch_account", request, null, cancellationToken).ConfigureAwait(false);
		response.EnsureSuccessStatusCode();
	}

	public async Task RegisterAsync(RegisterRequest request, CancellationToken cancellationToken = default)
	{
		using HttpResponseMessage response = await _apiClient.PostAsync("api/v1/register", request, null, cancellationToken).ConfigureAwait(false);
		response.EnsureSuccessStatusCode();
	}

	public async Task<StatusResponse> GetStatusAsync(CancellationToken cancellationToken = default)
	{
		return await _apiClient.GetAsync<StatusResponse>("api/v1/status", null, cancellationToken).ConfigureAwait(false);
	}

	public async Task<VersionResponse> GetVersionAsync(CancellationToken cancellationToken = default)
	{
		return await _apiClient.GetAsync<VersionResponse>("api/v1/version", null, cancellationToken).ConfigureAwait(false);
	}
}
