using System;
using System.Threading;
using System.Threading.Tasks;

namespace Eltador.Accounts.Services;

/// <summary>
/// Represents a interface that tracks the account status of the Chaos framework.
/// </summary>
public interface IChaosAccountManager : IDisposable
{
    /// <summary>
    /// A event that will be raised if the value of <see cref="Account"/> has changed.
    /// </summary>
    event EventHandler<AccountChangedEventArgs> AccountChanged;

    /// <summary>
    /// A event that will be raised if the value of <see cref="AccessToken"/> has changed.
    /// </summary>
    event EventHandler<AccessTokenChangedEventArgs> AccessTokenChanged;

    /// <summary>
    /// A event that will be raised if the value of <see cref="State"/> has changed.
    /// </summary>
    event EventHandler<AccountStateChangedEventArgs> StateChanged;

    /// <summary>
    /// Gets the <see cref="ChaosAccount"/> instance associated to the account manager.
    /// If no account is associated to the manager, null will be returned.
    /// </summary>
    ChaosAccount Account { get; }

    /// <summary>
    /// Gets the access token of the <see cref="Account"/>.
    /// If no client is connected, null will be returned.
    /// </summary>
    string AccessToken { get; }

    /// <summary>
    /// Gets the <see cref="AccountState"/> of the <see cref="IChaosAccountManager"/> instance.
    /// </summary>
    AccountState State { get; }

    /// <summary>
    /// Gets the <see cref="ChaosAccountError"/> of the <see cref="IChaosAccountManager"/> instance.
    /// </summary>
    ChaosAccountError Error { get; }

    /// <summary>
    /// Requests the Chaos framework to log in with the currently active account.
    /// </summary>
    /// <param name="cancellationToken">The <see cref="CancellationToken"/> to use.</param>
    /// <returns>An awaitable <see cref="Task"/> object.</returns>
    Task LoginAsync(CancellationToken cancellationToken = default);

    /// <summary>
    /// Requests the Chaos framework to log out the currently active account.
    /// </summary>
    /// <param name="cancellationToken">The <see cref="CancellationToken"/> to use.</param>
    /// <returns>An awaitable <see cref="Task"/> object.</returns>
    Task LogoutAsync(CancellationToken cancellationToken = default);

    /// <summary>
    /// Ensures that all Chaos related information has been retrieved. This is needed in order to guarantee
    /// that all information are available when requesting values from this manager.
    /// </summary>
    /// <param name="cancellationToken">The <see cref="CancellationToken"/> to use.</param>
    /// <returns>An awaitable <see cref="Task"/> object.</returns>
    Task<AccountState> EnsureInitializedAsync(CancellationToken cancellationToken = default);

    /// <summary>
    /// Waits for the <see cref="IChaosAccountManager"/> to return to a valid state.
    /// </summary>
    /// <param name="undesiredState">The <see cref="AccountState"/> that represents an undesired state.</param>
    /// <param name="cancellationToken">The <see cref="CancellationToken"/> to use.</param>
    /// <returns>An awaitable <see cref="Task"/> object.</returns>
    Task<AccountState> WaitForStateExceptAsync(AccountState undesiredState, CancellationToken cancellationToken = default);

    /// <summary>
    /// Waits for the <see cref="IChaosAccountManager"/> to return to a valid state.
    /// </summary>
    /// <param name="undesiredStates">An array of <see cref="AccountState"/> that represents undesired states.</param>
    /// <param name="cancellationToken">The <see cref="CancellationToken"/> to use.</param>
    /// <returns>An awaitable <see cref="Task"/> object.</returns>
    Task<AccountState> WaitForStateExceptAsync(AccountState[] undesiredStates, CancellationToken cancellationToken = default);

    /// <summary>
    /// Waits for the <see cref="IChaosAccountManager"/> to enter the desired state.
    /// </summary>
    /// <param name="desiredState">The <see cref="AccountState"/> to wait for.</param>
    /// <param name="cancellationToken">The <see cref="CancellationToken"/> to use.</param>
    /// <returns>An awaitable <see cref="Task"/> object.</returns>
    Task<AccountState> WaitForStateAsync(AccountState desiredState, CancellationToken cancellationToken = default);

    /// <summary>
    /// Waits for the <see cref="IChaosAccountManager"/> to enter any of the desired <see cref="AccountState"/>.
    /// </summary>
    /// <param name="desiredStates">An array of <see cref="AccountState"/> to wait for.</param>
    /// <param name="cancellationToken">The <see cref="CancellationToken"/> to use.</param>
    /// <returns>An awaitable <see cref="Task"/> object.</returns>
    Task<AccountState> WaitForStateAsync(AccountState[] desiredStates, CancellationToken cancellationToken = default);
}
