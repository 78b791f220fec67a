using System;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using Eltador.Accounts.Ula.Client;
using Eltador.Accounts.Ula.Dto;
using Eltador.Integration;

namespace Eltador.Accounts.Services;

/// <summary>
/// Represents a class that tracks the account status of the Chaos framework.
/// </summary>
public sealed class ChaosAccountManager : IChaosAccountManager, IDisposable
{
    /// <summary>
    /// Guards both the waiter registration in WaitForStateAsync and one poll in UpdateAccountAsync,
    /// so a waiter can never check State while a poll is changing it.
    /// </summary>
    private readonly SemaphoreSlim _syncRoot;
    private readonly ILogger _logger;

    private readonly IUlaApiClient _apiClient;
    private readonly IUlaTokenManager _tokenManager;
    private readonly ITimer _accountPollingTimer;

    private const string ApplicationId = "YOUR_APP_ID";
    private static readonly TimeSpan PollingInterval = TimeSpan.FromSeconds(5);

    private ChaosAccount _account;
    private string _accessToken;
    private AccountState _state;

    /// <summary>
    /// Creates a new instance of the <see cref="ChaosAccountManager"/> class.
    /// </summary>
    /// <param name="apiClient">The <see cref="IUlaApiClient"/> instance to use for communication with the Chaos framework.</param>
    /// <param name="tokenManager">The <see cref="IUlaTokenManager"/> instance to track the availability of the Chaos framework.</param>
    /// <param name="timerFactory">The <see cref="ITimerFactory"/> instance to use for creating a new <see cref="ITimer"/> instance.</param>
    /// <param name="logger">The <see cref="ILogger"/> instance to use for logging.</param>
    public ChaosAccountManager(
        IUlaApiClient apiClient,
        IUlaTokenManager tokenManager,
        ITimerFactory timerFactory,
        ILogger logger)
    {
        _apiClient = apiClient;
        _tokenManager = tokenManager;
        _logger = logger;

        _syncRoot = new SemaphoreSlim(1);
        // A due time of zero makes the first poll start at once, so State leaves Uninitialized
        // without waiting a full 5 second interval.
        _accountPollingTimer = timerFactory.Create(Timer_OnTick, this, TimeSpan.Zero, PollingInterval);
    }

    /// <summary>
    /// A event that will be raised if the value of <see cref="Account"/> has changed.
    /// </summary>
    public event EventHandler<AccountChangedEventArgs> AccountChanged;

    /// <summary>
    /// A event that will be raised if the value of <see cref="State"/> has changed.
    /// </summary>
    public event EventHandler<AccountStateChangedEventArgs> StateChanged;

    /// <summary>
    /// A event that will be raised if the value of <see cref="AccessToken"/> has changed.
    /// </summary>
    public event EventHandler<AccessTokenChangedEventArgs> AccessTokenChanged;

    /// <summary>
    /// Gets the <see cref="ChaosAccount"/> associated to the account manager.
    /// If no account is associated to the manager, null will be returned.
    /// </summary>
    public ChaosAccount Account
    {
        get => _account;
        private set
        {
            if (_account == value)
                return;

            _account = value;
            AccountChanged?.Invoke(this, new AccountChangedEventArgs(value));
        }
    }

    /// <summary>
    /// Gets the access token of the <see cref="Account"/>.
    /// If no client is connected, null will be returned.
    /// </summary>
    public string AccessToken
    {
        get => _accessToken;
        private set
        {
            if (string.Equals(_accessToken, value, StringComparison.Ordinal))
                return;

            _accessToken = value;
            AccessTokenChanged?.Invoke(this, new AccessTokenChangedEventArgs(value));
        }
    }

    /// <summary>
    /// Gets the <see cref="AccountState"/> of the <see cref="ChaosAccountManager"/>.
    /// </summary>
    public AccountState State
    {
        get => _state;
        private set
        {
            if (_state == value)
                return;

            _state = value;
            StateChanged?.Invoke(this, new AccountStateChangedEventArgs(value));
        }
    }

    /// <summary>
    /// Gets the <see cref="ChaosAccountError"/> of the <see cref="ChaosAccountManager"/>.
    /// </summary>
    public ChaosAccountError Error { get; private set; }

    /// <summary>
    /// Ensures that all Chaos related information has been retrieved. This is needed in order to guarantee
    /// that all information are available when requesting values from this manager.
    /// </summary>
    /// <param name="cancellationToken">The <see cref="CancellationToken"/> to use.</param>
    /// <returns>An awaitable <see cref="Task"/> object.</returns>
    public Task<AccountState> EnsureInitializedAsync(CancellationToken cancellationToken = default)
    {
        return WaitForStateAsync([AccountState.Uninitialized], false, cancellationToken);
    }

    /// <summary>
    /// Waits for the <see cref="ChaosAccountManager"/> to return to a valid state.
    /// </summary>
    /// <param name="undesiredState">The <see cref="AccountState"/> that represents an undesired state.</param>
    /// <param name="cancellationToken">The <see cref="CancellationToken"/> to use.</param>
    /// <returns>An awaitable <see cref="Task"/> object.</returns>
    public Task<AccountState> WaitForStateExceptAsync(AccountState undesiredState, CancellationToken cancellationToken = default)
    {
        return WaitForStateAsync([undesiredState], false, cancellationToken);
    }

    /// <summary>
    /// Waits for the <see cref="ChaosAccountManager"/> to return to a valid state.
    /// </summary>
    /// <param name="undesiredStates">An array of <see cref="AccountState"/> that represents undesired states.</param>
    /// <param name="cancellationToken">The <see cref="CancellationToken"/> to use.</param>
    /// <returns>An awaitable <see cref="Task"/> object.</returns>
    public Task<AccountState> WaitForStateExceptAsync(AccountState[] undesiredStates, CancellationToken cancellationToken = default)
    {
        return WaitForStateAsync(undesiredStates, false, cancellationToken);
    }

    /// <summary>
    /// Waits for the <see cref="IChaosAccountManager"/> to enter the desired state.
    /// </summary>
    /// <param name="desiredState">The <see cref="AccountState"/> to wait for.</param>
    /// <param name="cancellationToken">The <see cref="CancellationToken"/> to use.</param>
    /// <returns>An awaitable <see cref="Task"/> object.</returns>
    public Task<AccountState> WaitForStateAsync(AccountState desiredState, CancellationToken cancellationToken = default)
    {
        return WaitForStateAsync([desiredState], true, cancellationToken);
    }

    /// <summary>
    /// Waits for the <see cref="IChaosAccountManager"/> to enter any of the desired <see cref="AccountState"/>.
    /// </summary>
    /// <param name="desiredStates">An array of <see cref="AccountState"/> to wait for.</param>
    /// <param name="cancellationToken">The <see cref="CancellationToken"/> to use.</param>
    /// <returns>An awaitable <see cref="Task"/> object.</returns>
    public async Task<AccountState> WaitForStateAsync(AccountState[] desiredStates, CancellationToken cancellationToken = default)
    {
        return await WaitForStateAsync(desiredStates, true, cancellationToken).ConfigureAwait(false);
    }

    /// <summary>
    /// isWhiteList picks the meaning of states: true means return on a state in the list, false
    /// means return on any state not in it. An empty list with false returns at once, and an empty
    /// list with true waits until cancelled.
    /// </summary>
    private async Task<AccountState> WaitForStateAsync(AccountState[] states, bool isWhiteList, CancellationToken cancellationToken)
    {
        // Holding the semaphore while checking State and subscribing means no change can fall
        // between the two, so a transition is never missed.
        await _syncRoot.WaitAsync(cancellationToken).ConfigureAwait(false);

        TaskCompletionSource<AccountState> taskCompletionSource;

        try
        {
            var state = State;
            if (states.Contains(state) == isWhiteList)
                return state;

            taskCompletionSource = new TaskCompletionSource<AccountState>();
            // A default registration is a no-op to dispose, so Handler can dispose it whether or
            // not the token can be cancelled.
            var tokenRegistration = cancellationToken.CanBeCanceled ? cancellationToken.Register(() => taskCompletionSource.TrySetCanceled()) : default;

            void Handler(object sender, AccountStateChangedEventArgs args)
            {
                var newState = args.State;
                if (states.Contains(newState) != isWhiteList)
                    return;

                // The handler unsubscribes itself on the first matching state, so each wait
                // completes once. A cancelled wait stays subscribed until a matching state
                // arrives.
                StateChanged -= Handler;
                tokenRegistration.Dispose();
                taskCompletionSource.TrySetResult(newState);
            }

            StateChanged += Handler;
        }
        finally
        {
            _syncRoot.Release();
        }

        // The await happens after Release, so the polling timer can take the semaphore and raise
        // the state change that completes this task.
        return await taskCompletionSource.Task.ConfigureAwait(false);
    }

    /// <summary>
    /// Requests the Chaos framework to log in with the currently active account.
    /// </summary>
    /// <param name="cancellationToken">The <see cref="CancellationToken"/> to use.</param>
    /// <returns>An awaitable <see cref="Task"/> object.</returns>
    public async Task LoginAsync(CancellationToken cancellationToken = default)
    {
        var request = new LoginAccountRequest
        {
            AppId = ApplicationId
        };

        await _apiClient.LoginAccountAsync(request, cancellationToken).ConfigureAwait(false);
    }

    /// <summary>
    /// Requests the Chaos framework to log out the currently active account.
    /// </summary>
    /// <param name="cancellationToken">The <see cref="CancellationToken"/> to use.</param>
    /// <returns>An awaitable <see cref="Task"/> object.</returns>
    public async Task LogoutAsync(CancellationToken cancellationToken = default)
    {
        var request = new LogoutAccountRequest
        {
            AppId = ApplicationId
        };

        await _apiClient.LogoutAccountAsync(request, cancellationToken).ConfigureAwait(false);
    }

    private async Task UpdateAccountAsync()
    {
        // Skip if UpdateAccountAsync was already executing by a different thread.
        if (!_syncRoot.Wait(0))
            return;

        try
        {
            // Without an available token the account service is not queried at all. Account and
            // AccessToken keep their last values here and only State changes.
            var tokenState = await _tokenManager.EnsureInitializedAsync().ConfigureAwait(false);
            if (tokenState != UlaTokenState.Available)
            {
                Error = ChaosAccountError.Ok;
                State = AccountState.Unavailable;

                return;
            }

            // 5000 ms bounds one poll. A timeout throws OperationCanceledException, which is
            // handled below as NoResponse.
            using var tokenSource = new CancellationTokenSource(5000);

            var account = await _apiClient.GetActiveAccountAsync(tokenSource.Token).ConfigureAwait(false);
            if (string.IsNullOrWhiteSpace(account.AccountDetails.Uuid))
                _logger.LogWarning("Chaos Account UUID is empty!");

            Error = ChaosAccountError.Ok;
            // ChaosAccount is compared by ==, so a new instance on every poll raises
            // AccountChanged every 5 seconds unless that type defines equality by value.
            Account = new ChaosAccount(account.AccountDetails.Uuid, account.AccountDetails.Email,
                account.AccountDetails.FirstName, account.AccountDetails.LastName);
            AccessToken = account.AccessToken;
            State = AccountState.Authenticated;
        }
        catch (Exception ex) when (ex is HttpRequestException { StatusCode: HttpStatusCode.NotFound })
        {
            Error = ChaosAccountError.Ok;
            Account = null;
            AccessToken = null;
            State = AccountState.Unauthenticated;
        }
        catch (Exception ex) when (ex is HttpRequestException { HttpRequestError: HttpRequestError.ConnectionError } or OperationCanceledException)
        {
            // Once Unavailable, repeated connection failures are neither logged again nor allowed
            // to overwrite an Error set by a different failure.
            if (State == AccountState.Unavailable)
                return;

            Error = ChaosAccountError.NoResponse;
            State = AccountState.Unavailable;

            _logger.LogError($"An error occurred while retrieving the current user account. (Error: {Error})");
        }
        catch (Exception ex)
        {
            // Any other failure asks the status endpoint for a more specific cause before marking
            // the service Unavailable.
            Error = await GetHealthStatusAsync().ConfigureAwait(false);
            State = AccountState.Unavailable;

            _logger.LogException(ex, $"An error occurred while retrieving the current user account. (Error: {Error})");
        }
        finally
        {
            _syncRoot.Release();
        }
    }

    /// <summary>
    /// The checks run in this order: backend OIDC health first, then whether the OS user matches.
    /// Ok is returned only when both pass.
    /// </summary>
    private async Task<ChaosAccountError> GetHealthStatusAsync(CancellationToken cancellationToken = default)
    {
        try
        {
            var statusResponse = await _apiClient.GetStatusAsync(cancellationToken).ConfigureAwait(false);
            if (!statusResponse.Backend.Oidc.Healthy)
            {
                var errorSpan = statusResponse.Backend.Oidc.Error.AsSpan();
                if (errorSpan.StartsWith("unexpected status code: "))
                {
                    // Takes the last three characters as the status code, for example "unexpected
                    // status code: 503" gives 503 and BackendServerError. Codes under 500 or text
                    // that does not parse fall through to the proxy check.
                    var statusCodeSpan = errorSpan[^3..];

                    if (int.TryParse(statusCodeSpan, out var statusCode) && statusCode >= 500)
                        return ChaosAccountError.BackendServerError;
                }

                return statusResponse.Local.Proxy.InUse ? ChaosAccountError.ProxyFailure : ChaosAccountError.NoBackendConnection;
            }

            var user = statusResponse.Local.CurrentOSUser.AsSpan();
            var separatorIndex = user.IndexOf('\\');
            var domainSpan = separatorIndex > 0 ? user[0..separatorIndex] : [];
            var userSpan = separatorIndex > 0 ? user[(separatorIndex + 1)..] : user;

            // SequenceEqual is ordinal and case-sensitive, so a domain or user name differing only
            // in case counts as a mismatch.
            if (!domainSpan.SequenceEqual(Environment.UserDomainName) || !userSpan.SequenceEqual(Environment.UserName))
                return ChaosAccountError.UserMismatch;
        }
        catch (Exception ex) when (ex is HttpRequestException { StatusCode: HttpStatusCode.NotFound })
        {
            return ChaosAccountError.Outdated;
        }
        catch (Exception ex) when (ex is HttpRequestException { HttpRequestError: HttpRequestError.ConnectionError } or OperationCanceledException)
        {
            if (State == AccountState.Unavailable)
                return ChaosAccountError.NoResponse;

            _logger.LogError($"An error occurred while retrieving the current user account. (Error: {Error})");

            return ChaosAccountError.NoResponse;
        }
        catch (Exception ex)
        {
            _logger.LogException(ex, $"An error occurred while retrieving the current user account. (Error: {Error})");
            return ChaosAccountError.NoResponse;
        }

        return ChaosAccountError.Ok;
    }

    public void Dispose()
    {
        _accountPollingTimer.Dispose();
    }

    /// <summary>
    /// Blocks the timer thread until the poll finishes. The Wait(0) guard in UpdateAccountAsync
    /// keeps an overlapping tick from running a second poll at the same time.
    /// </summary>
    private static void Timer_OnTick(object obj)
    {
        ((ChaosAccountManager)obj).UpdateAccountAsync().GetAwaiter().GetResult();
    }
}
