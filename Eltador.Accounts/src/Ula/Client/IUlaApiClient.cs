using System.Threading;
using System.Threading.Tasks;
using Eltador.Accounts.Ula.Dto;

namespace Eltador.Accounts.Ula.Client;

/// <summary>
/// Represents the client for communicating with the Chaos framework webservice.
/// </summary>
public interface IUlaApiClient
{
    /// <summary>
    /// Provides login state and user account information.
    /// </summary>
    Task<ListAccountResponse> GetAccountsAsync(CancellationToken cancellationToken = default);

    /// <summary>
    /// Provides information of the currently-active account.
    /// </summary>
    Task<ActiveAccountResponse> GetActiveAccountAsync(CancellationToken cancellationToken = default);

    /// <summary>
    /// Provides the last login/logout account event.
    /// </summary>
    Task<AccountEventResponse> GetLastEventAsync(CancellationToken cancellationToken = default);

    /// <summary>
    /// Requests a login for the account specified.
    /// </summary>
    Task LoginAccountAsync(LoginAccountRequest request, CancellationToken cancellationToken = default);

    /// <summary>
    /// Requests a logout for the account specified.
    /// </summary>
    Task LogoutAccountAsync(LogoutAccountRequest request, CancellationToken cancellationToken = default);

    /// <summary>
    /// Requests the url that will handle the server-side single logout process.
    /// </summary>
    Task<LogoutUrlResponse> LogoutAccountAsync(CancellationToken cancellationToken = default);

    /// <summary>
    /// Requests an account switch from the currently-logged-in account to the one specified.
    /// </summary>
    Task SwitchAccountAsync(SwitchAccountRequest request, CancellationToken cancellationToken = default);

    /// <summary>
    /// Registers a new account to be owned by this Chaos instance.
    /// </summary>
    Task RegisterAsync(RegisterRequest request, CancellationToken cancellationToken = default);

    /// <summary>
    /// Provides the status of this Chaos instance.
    /// </summary>
    Task<StatusResponse> GetStatusAsync(CancellationToken cancellationToken = default);

    /// <summary>
    /// Provides version and build-information about the currently-installed version of this client.
    /// </summary>
    Task<VersionResponse> GetVersionAsync(CancellationToken cancellationToken = default);
}
