using System;
using System.Threading;
using System.Threading.Tasks;
using Eltador.Account.Authentication;

namespace Eltador.Accounts.Services.Proxies;

/// <summary>
/// Represents a proxy to track the authentication status of the Chaos framework.
/// </summary>
public sealed class AuthenticationManagerProxy : IAuthenticationManager, IDisposable
{
    private readonly IChaosAccountManager _accountManager;

    private AuthenticationStatus _authenticationStatus;

    /// <summary>
    /// Creates a new instance of the <see cref="AuthenticationManagerProxy"/> class.
    /// </summary>
    /// <param name="accountManager">The <see cref="IChaosAccountManager"/> instance to use for tracking authentication state.</param>
    public AuthenticationManagerProxy(IChaosAccountManager accountManager)
    {
        _accountManager = accountManager;
        // Subscribes in the constructor, so Dispose must unsubscribe or the account manager keeps
        // this proxy alive.
        _accountManager.StateChanged += AccountManager_OnStateChanged;
        AccountManager_OnStateChanged(_accountManager, new AccountStateChangedEventArgs(_accountManager.State));
    }

    /// <summary>
    /// A event that will be raised if the value of <see cref="AuthenticationStatus"/> has changed.
    /// </summary>
    public event Action<AuthenticationStatus> AuthenticationStatusChanged;

    /// <summary>
    /// Gets the <see cref="AuthenticationStatus"/> of the <see cref="AuthenticationManagerProxy"/>.
    /// </summary>
    public AuthenticationStatus AuthenticationStatus
    {
        get => _authenticationStatus;
        // Raises AuthenticationStatusChanged only on a real change, so repeated polls with the
        // same result stay silent.
        set
        {
            if (_authenticationStatus == value)
                return;

            _authenticationStatus = value;
            AuthenticationStatusChanged?.Invoke(value);
        }
    }

    /// <summary>
    /// Authenticates the current eltador user with the specified <paramref name="login"/> and <paramref name="password"/>. For Chaos
    /// this method is always not supported and just throws an exception.
    /// </summary>
    /// <param name="login">The login of the user.</param>
    /// <param name="password">The password of the user.</param>
    /// <param name="cancellationToken">The <see cref="CancellationToken"/> to use.</param>
    /// <returns>An awaitable <see cref="Task"/> object.</returns>
    public Task<AuthenticationStatus> AuthenticateAsync(string login, string password, CancellationToken cancellationToken = default)
    {
        throw new NotSupportedException();
    }

    /// <summary>
    /// Clears the authentication token of the current eltador user. For Chaos this method is always
    /// not supported and just throws an exception.
    /// </summary>
    public void ClearAuthenticationToken()
    {
        throw new NotSupportedException();
    }

    private void AccountManager_OnStateChanged(object sender, AccountStateChangedEventArgs args)
    {
        // Only Authenticated maps to Authenticated. Unavailable also counts as unauthenticated, so
        // a lost connection reports as signed out. An AccountState added later throws here on the
        // polling thread.
        AuthenticationStatus = args.State switch
        {
            AccountState.Uninitialized => AuthenticationStatus.Unauthenticated,
            AccountState.Unavailable => AuthenticationStatus.Unauthenticated,
            AccountState.Authenticated => AuthenticationStatus.Authenticated,
            AccountState.Unauthenticated => AuthenticationStatus.Unauthenticated,
            _ => throw new ArgumentOutOfRangeException()
        };
    }

    public void Dispose()
    {
        _accountManager.StateChanged -= AccountManager_OnStateChanged;
    }
}
