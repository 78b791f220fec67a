using System;
using Eltador.Integration;
using System.Threading;
using System.Threading.Tasks;

namespace Eltador.Accounts.Ula.Client
{
    /// <summary>
    ///     Represents a manager that periodically issues ULA authorization tokens.
    /// </summary>
    public sealed class UlaTokenManager : IUlaTokenManager, IDisposable
    {
        /// <summary>
        ///     The duration a new ULA authorization token shall be issued for.
        /// </summary>
        private static readonly TimeSpan ValidityDurationInterval = TimeSpan.FromMinutes(15.0);

        /// <summary>
        ///     The interval to wait before a new ULA authorization token shall be issued in order to guarantee a seamless de-/activation
        ///     using overlapping authentication.
        /// </summary>
        private static readonly TimeSpan RefreshInterval = TimeSpan.FromMinutes(10.0);

        /// <summary>
        ///     The interval to wait before a new ULA authorization token shall be issued in case an error occurred.
        /// </summary>
        private static readonly TimeSpan ErrorRefreshInterval = TimeSpan.FromSeconds(10.0);

        /// <summary>
        ///     An interval used to represent an infinite <see cref="TimeSpan" /> value.
        /// </summary>
        private static readonly TimeSpan InfiniteInterval = Timeout.InfiniteTimeSpan;

        /// <summary>
        ///     The timer used to refresh the ULA authorization token.
        /// </summary>
        private readonly ITimer _authorizationRefreshTimer;

        /// <summary>
        ///     The factory to be used to create ULA tokens.
        /// </summary>
        private readonly IUlaTokenFactory _tokenFactory;

        /// <summary>
        ///     The logger instance to log exceptions to.
        /// </summary>
        private readonly ILogger _logger;

        /// <summary>
        ///     The current token state.
        /// </summary>
        private UlaTokenState _state;

        /// <summary>
        ///     The ULA token issued.
        /// </summary>
        private string? _ulaToken;

        /// <summary>
        ///     The synchronization object guarding state changes.
        /// </summary>
        private readonly SemaphoreSlim _syncRoot = new SemaphoreSlim(1);

        /// <summary>
        ///     Initializes a new instance of the <see cref="UlaTokenManager" /> class using the specified parameters.
        /// </summary>
        /// <param name="tokenFactory" type="IUlaTokenFactory">
        ///     The factory to be used to create ULA tokens.
        /// </param>
        /// <param name="timerFactory" type="ITimerFactory">
        ///     The factory to be used to create the <see cref="ITimer" /> instance.
        /// </param>
        /// <param name="logger" type="ILogger">
        ///     The logger instance to be used to log un-/handled exceptions.
        /// </param>
        public UlaTokenManager(
            IUlaTokenFactory tokenFactory,
            Integration.ITimerFactory timerFactory,
            ILogger logger)
        {
            _tokenFactory = tokenFactory;
            _logger = logger;
            // The timer is created stopped and only then started, so the callback cannot run
            // before the field holding it has been assigned; the zero due time issues the first
            // token right away.
            _authorizationRefreshTimer = timerFactory.Create(Timer_OnTick, this, InfiniteInterval, InfiniteInterval);
            // Every schedule is one-shot with an infinite period; each tick re-arms the timer
            // itself, so ticks never overlap and renewal stops if a tick throws before re-arming.
            _authorizationRefreshTimer.Change(TimeSpan.Zero, InfiniteInterval);
        }

        public event EventHandler<UlaTokenChangedEventArgs>? TokenChanged;

        public event EventHandler<UlaTokenStateChangedEventArgs>? StateChanged;

        public string? UlaToken
        {
            get
            {
                return _ulaToken;
            }
            private set
            {
                // Raises TokenChanged only when the value actually differs, so an identical
                // renewed token produces no event.
                if (_ulaToken == value) { return; }
                _ulaToken = value;
                TokenChanged?.Invoke(this, new UlaTokenChangedEventArgs(value));
            }
        }

        /// <summary>
        ///     Gets the current <see cref="UlaTokenState" />.
        /// </summary>
        /// <value type="UlaTokenState">
        ///     One of the <see cref="UlaTokenState" /> values.
        /// </value>
        public UlaTokenState State
        {
            get
            {
                return _state;
            }
            private set
            {
                // Raises StateChanged only on a real transition, so consecutive successes or
                // consecutive failures produce a single event.
                if (_state == value) { return; }
                _state = value;
                StateChanged?.Invoke(this, new UlaTokenStateChangedEventArgs(value));
            }
        }

        /// <summary>
        ///     Method that blocks the call until the manager has retrieved the <see cref="State"/>.
        /// </summary>
        /// <returns>
        ///     Task that blocks the call until the manager has retrieved the <see cref="State"/> and
        ///     returns the actual <see cref="State"/> when done.
        /// </returns>
        /// <param name="cancellationToken" type="CancellationToken">
        ///     The token to monitor for cancellation requests.
        /// </param>
        public async Task<UlaTokenState> EnsureInitializedAsync(CancellationToken cancellationToken = default)
        {
            TaskCompletionSource<UlaTokenState> taskCompletionSource;
            // The lock makes the state check and the handler subscription one step with respect to
            // UpdateUlaToken, so a transition cannot fall between them and leave the caller
            // waiting.
            await _syncRoot.WaitAsync(cancellationToken).ConfigureAwait(false);
            try
            {
                switch (State)
                {
                    case UlaTokenState.Available: return UlaTokenState.Available;
                    case UlaTokenState.Unavailable: return UlaTokenState.Unavailable;
                    // The initial default state means no attempt has completed yet; the caller
                    // waits for the first transition instead of returning.
                    default:
                        // Event driven implementation of EnsureInitializedAsync requirement.
                        taskCompletionSource = new TaskCompletionSource<UlaTokenState>();

                        // Make the async task cancellable via the optional cancellationToken.
                        CancellationTokenRegistration tokenRegistration =
                            cancellationToken.CanBeCanceled ?
                            cancellationToken.Register(() => taskCompletionSource.TrySetCanceled()) :
                            default;

                        EventHandler<UlaTokenStateChangedEventArgs>? handler = null;
                        handler =
                            (sender, args) =>
                            {
                                UlaTokenState state = args.State;

                                // The handler detaches itself and drops the cancellation
                                // registration, so it runs once and a later renewal cannot
                                // complete the task again.
                                StateChanged -= handler;
                                tokenRegistration.Dispose();
                                // TrySetResult is used because cancellation may already have
                                // completed the task; in that case the handler simply stays
                                // subscribed until the next state change.
                                taskCompletionSource.TrySetResult(state);
                            };
                        StateChanged += handler;
                        break;
                }
            }
            finally
            {
                _syncRoot.Release();
            }
            // Awaited outside the lock, since the state change that completes the task is raised
            // while UpdateUlaToken holds the same lock.
            return await taskCompletionSource.Task.ConfigureAwait(false);
        }

        /// <summary>
        ///     Releases all resources associated with this object.
        /// </summary>
        public void Dispose()
        {
            _authorizationRefreshTimer.Dispose();
        }

        /// <summary>
        ///     Updates the current ULA authorization token.
        /// </summary>
        private void UpdateUlaToken()
        {
            // A null token is treated as failure whether the factory threw or returned null; in
            // the latter case the error passed to the logger is null.
            string? ulaToken = null;

            Exception? error = null;
            try
            {
                // The token is created before taking the lock so a slow factory never blocks
                // EnsureInitializedAsync; its 15 minute validity against the 10 minute refresh
                // leaves 5 minutes of overlap.
                ulaToken = _tokenFactory.CreateToken("Eltador", ValidityDurationInterval);
            }
            catch (Exception exception)
            {
                error = exception;
            }
            // Events are raised while holding the lock, so a handler that calls
            // EnsureInitializedAsync synchronously on this thread will deadlock.
            _syncRoot.Wait();
            try
            {
                if (ulaToken != null)
                {
                    UlaToken = ulaToken;
                    State = UlaTokenState.Available;
                    // After success the next renewal runs in 10 minutes; after failure, in 10
                    // seconds.
                    _authorizationRefreshTimer.Change(RefreshInterval, InfiniteInterval);
                }
                else
                {
                    // The previous token is kept on failure, so UlaToken can be non-null while
                    // State is Unavailable.
                    State = UlaTokenState.Unavailable;
                    _authorizationRefreshTimer.Change(ErrorRefreshInterval, InfiniteInterval);
                    _logger.LogException(error, "An error occurred while retrieving the current ULA token.", LogLevel.Error);
                }
            }
            finally
            {
                _syncRoot.Release();
            }
        }
        
        /// <summary>
        ///     Invoked when the <see cref="_authorizationRefreshTimer" /> instance elapses.
        /// </summary>
        /// <param name="obj">
        ///     The <see cref="UlaTokenManager" /> instance invoking the method.
        /// </param>
        private static void Timer_OnTick(object? obj)
        {
            // The state object passed to the timer factory is always this manager, so the cast
            // cannot fail.
            UlaTokenManager manager = (UlaTokenManager)obj!;
            manager.UpdateUlaToken();
        }

    }
}
