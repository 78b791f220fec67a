using System;
using System.Threading;
using System.Threading.Tasks;
using Eltador.Authentication;

namespace Eltador.Accounts.Services.Proxies;

/// <summary>
/// Represent a proxy to provide authentication token of the Chaos framework.
/// </summary>
public sealed class AuthenticationTokenProviderProxy : IAuthenticationTokenProvider
{
    private IChaosAccountManager _accountManager;

    /// <summary>
    /// Creates a new instance of the <see cref="AuthenticationTokenProviderProxy"/> class.
    /// </summary>
    /// <param name="accountManager">The <see cref="IChaosAccountManager"/> instance to use for authentication token retrieval.</param>
    public AuthenticationTokenProviderProxy(IChaosAccountManager accountManager)
    {
        _accountManager = accountManager;
    }

    /// <summary>
    /// Gets the authentication token for the specified <paramref name="domain"/>.
    /// Currently the Chaos framework provides a single token for all domains so this
    /// method will always return the same token.
    /// </summary>
    /// <param name="domain">The domain to get the authentication token for.</param>
    /// <param name="cancellationToken">The <see cref="CancellationToken"/> to use.</param>
    public Task<string> GetAuthenticationTokenAsync(string domain, CancellationToken cancellationToken = default)
    {
        // Returns the token at once without waiting for initialization, so it is null before the
        // first successful poll.
        if (IsEltadorDomain(domain) || IsChaosDomain(domain))
            return Task.FromResult(_accountManager.AccessToken);

        return Task.FromResult<string>(null);
    }

    /// <summary>
    /// Matches the exact domain or any subdomain, ignoring case. A look-alike such as
    /// "xparent-vendor.example" does not match because the suffix check requires the leading dot. A
    /// null domain throws here.
    /// </summary>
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
