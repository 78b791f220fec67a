using System;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading;
using System.Threading.Tasks;
using Eltador.Authentication;
using Eltador.Network;

namespace Eltador.Accounts.Services;

/// <summary>
/// Represents a http provider that uses the Chaos account information for webservice calls
/// to Chaos related domains.
/// </summary>
public sealed class ChaosAuthenticatedHttpProvider : IAuthenticateHttpProvider, IHttpProvider
{
    private IHttpProvider _httpProvider;
    private IChaosAccountManager _accountManager;

    /// <summary>
    /// Creates a new instance of the <see cref="ChaosAuthenticatedHttpProvider"/> class.
    /// </summary>
    /// <param name="httpProvider">The <see cref="IHttpProvider"/> instance to use for sending http requests.</param>
    /// <param name="accountManager">The <see cref="IChaosAccountManager"/> instance to use for authentication token retrieval.</param>
    public ChaosAuthenticatedHttpProvider(IHttpProvider httpProvider, IChaosAccountManager accountManager)
    {
        _httpProvider = httpProvider;
        _accountManager = accountManager;
    }

    /// <summary>
    /// Asynchronously sends the specified http <see cref="HttpRequestMessage"/>.
    /// </summary>
    /// <param name="request">The <see cref="HttpRequestMessage"/> to send.</param>
    /// <param name="cancellationToken">The <see cref="CancellationToken"/> to use.</param>
    /// <param name="timeout">The <see cref="TimeSpan"/> that represents a timeout.</param>
    /// <returns>A awaitable <see cref="Task{T}"/> that represents the http response to the send request.</returns>
    public async Task<HttpResponseMessage> SendAsync(HttpRequestMessage request, CancellationToken cancellationToken = default, TimeSpan? timeout = null)
    {
        // A relative URI gives a null host, so the request is passed through without an
        // Authorization header change.
        var host = request.RequestUri?.Host;

        // Only the two vendor domains and their subdomains get the bearer token, so the token is
        // never sent to other hosts.
        if (host is not null && (IsEltadorDomain(host) || IsChaosDomain(host)))
        {
            // Have to ensure that Chaos framework is fully available. If this code
            // is called before initialization, we would try to use an empty authentication
            // token in that case.
            await _accountManager.EnsureInitializedAsync(cancellationToken).ConfigureAwait(false);

            // Ignore if the account manager can't return a token. Framework is probably not available. We should continue
            // with the request and if the Framework is not available and is required it will send back an error to the caller.
            var authenticationToken = _accountManager.AccessToken;
            // An existing Authorization header on a vendor request is always replaced, and cleared
            // when no token is present.
            request.Headers.Authorization = !string.IsNullOrEmpty(authenticationToken)
                ? new AuthenticationHeaderValue("Bearer", authenticationToken)
                : null;
        }

        return await _httpProvider.SendAsync(request, cancellationToken, timeout).ConfigureAwait(false);
    }

    /// <summary>
    /// Gets the currently authenticated user account name.
    /// Returns null for domains that are not handled by this provider.
    /// </summary>
    /// <param name="domain">The domain for which to get the user account name.</param>
    /// <param name="cancellationToken">The <see cref="CancellationToken"/> to use.</param>
    /// <returns>An awaitable <see cref="Task{T}"/> object.</returns>
    public async Task<string> GetAuthenticatedUserAsync(string domain, CancellationToken cancellationToken = default)
    {
        // Other domains return null without waiting on account initialization.
        if (!IsEltadorDomain(domain) && !IsChaosDomain(domain))
            return null;

        // Waits until the first poll has run, so an Uninitialized manager does not report a null
        // email too early.
        await _accountManager.EnsureInitializedAsync(cancellationToken).ConfigureAwait(false);
        return _accountManager.Account?.Email;
    }

    private static bool IsChaosDomain(string domain)
    {
        return string.Equals(domain, "parent-vendor.example", StringComparison.InvariantCultureIgnoreCase) ||
               domain.EndsWith(".parent-vendor.example", StringComparison.InvariantCultureIgnoreCase);
    }

    private static bool IsEltadorDomain(string domain)
    {
        return string.Equals(domain, "plugin-vendor.example", StringComparison.InvariantCultureIgnoreCase) ||
               domain.EndsWith(".plugin-vendor.example", StringComparison.InvariantCultureIgnoreCase);
    }
}
