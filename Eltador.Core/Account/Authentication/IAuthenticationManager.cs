/*
 * Declares signing in with a login and password, reading the current status, and an event raised
 * when that status changes.
 */
namespace Eltador.Account.Authentication;

public interface IAuthenticationManager
{
    AuthenticationStatus AuthenticationStatus { get; }

    event Action<AuthenticationStatus> AuthenticationStatusChanged;

    Task<AuthenticationStatus> AuthenticateAsync(string login, string password, CancellationToken cancellationToken = default);

    void ClearAuthenticationToken();
}

public enum AuthenticationStatus
{
    /// <summary>
    /// Zero makes a default-initialized value read as unauthenticated.
    /// </summary>
    Unauthenticated = 0,
    Authenticated
}
