/*
 * Tracks licensing per product: one shared license session and native handle per product, plus any
 * number of product sessions handed to callers that reuse that handle. BeginSessionAsync reuses an
 * engaged handle or engages through the license provider on a worker thread. Disposing product
 * sessions ends them, and the last one disengages the handle. Expiration timers, the provider's
 * revoke callback and disposal all revoke through RevokeSessionsUnsafeAsync. The semaphore
 * serializes these async changes while lock on the dictionary guards reads and mutations, so
 * provider calls run outside the lock but inside the semaphore, and events are raised while the
 * lock is held.
 */
using System.Collections.Concurrent;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Eltador.Integration;
using Eltador.License.Services.Marshaling;
using Eltador.Time;
using Errors = Eltador.License.Services.ChaosLicenseError;

namespace Eltador.License.Services;

public sealed partial class ChaosSessionManager : IChaosSessionManager
{
    /// <summary>
    /// Upper bound for an expiration timer's due time; longer remaining periods are covered by
    /// re-arming the timer on each tick in ReevaluateSessionsAsync.
    /// </summary>
    private static readonly TimeSpan MaxTimerDueTime = TimeSpan.FromDays(30);

    private readonly IChaosLicenseProvider _licenseProvider;
    private readonly IAuthInfoProvider _authInfoProvider;
    private readonly IClientInfoProvider _clientInfoProvider;
    private readonly IDateTimeProvider _dateTimeProvider;
    private readonly ITimerFactory _timerFactory;
    private readonly ILogger _logger;
    private readonly LicenseRevokeCallback _revokeCallback;
    /// <summary>
    /// Held across whole async operations (begin, end, revoke, re-evaluate), including the awaited
    /// provider calls, so only one of them changes session state at a time; it is never awaited
    /// while the dictionary lock is held.
    /// </summary>
    private readonly SemaphoreSlim _syncRoot = new(1, 1);
    /// <summary>
    /// One entry per product, mutated in place through refs and guarded by lock on this dictionary.
    /// </summary>
    private readonly Dictionary<ProductId, SessionData> _sessionData = [];

    /// <summary>
    /// Set through Interlocked.Exchange in Dispose or DisposeAsync; the public entry points check
    /// it before touching state.
    /// </summary>
    private bool _isDisposed;

    public event EventHandler<LicenseSessionChangedEventArgs>? LicenseSessionChanged;
    public event EventHandler<ProductSessionChangedEventArgs>? ProductSessionChanged;

    public ChaosSessionManager(
        IChaosLicenseProvider licenseProvider,
        IAuthInfoProvider authInfoProvider,
        IClientInfoProvider clientInfoProvider,
        IDateTimeProvider dateTimeProvider,
        ITimerFactory timerFactory,
        ILogger logger)
    {
        _licenseProvider = licenseProvider;
        _authInfoProvider = authInfoProvider;
        _clientInfoProvider = clientInfoProvider;
        _dateTimeProvider = dateTimeProvider;
        _timerFactory = timerFactory;
        _logger = logger;
        // The delegate is created once and kept in a field, so every engagement receives the same
        // instance and it stays reachable as long as the manager.
        _revokeCallback = CgAuth_OnLicenseRevoked;
    }

    /// <summary>
    /// Throws InactiveLicenseException unless the product currently holds an engaged handle; after
    /// disposal HasLicense throws ObjectDisposedException first.
    /// </summary>
    public void VerifyLicense(ProductId productId)
    {
        if (!HasLicense(productId))
        {
            throw new InactiveLicenseException();
        }
    }

    public bool HasLicense(ProductId productId)
    {
        ObjectDisposedException.ThrowIf(_isDisposed, this);

        lock (_sessionData)
        {
            // An entry alone is not enough: after an error, a revoke or the last session ending,
            // the entry stays with Handle 0.
            return _sessionData.TryGetValue(productId, out var sessionData) && sessionData.Handle != 0;
        }
    }

    public bool TryGetLicenseSession(ProductId productId, [MaybeNullWhen(false)] out ILicenseSession licenseSession)
    {
        ObjectDisposedException.ThrowIf(_isDisposed, this);

        lock (_sessionData)
        {
            // Returns the cached license session whenever an entry exists, whatever its state, so
            // callers can see Error or Revoked states; unlike HasLicense it does not require a
            // handle.
            if (_sessionData.TryGetValue(productId, out var sessionData))
            {
                licenseSession = sessionData.Session;
                return true;
            }
            
            licenseSession = null;
            return false;
        }
    }

    public async Task<IProductSession> BeginSessionAsync(ProductId productId, CancellationToken cancellationToken = default)
    {
        ObjectDisposedException.ThrowIf(_isDisposed, this);
        
        // Waiting before the lookup lets a second begin for the same product see the handle
        // engaged by the first and reuse it instead of engaging again.
        await _syncRoot.WaitAsync(cancellationToken).ConfigureAwait(false);
        try
        {
            lock (_sessionData)
            {
                // Fast path: if the product already has a handle, a new product session shares it
                // and the provider is not called.
                var result = GetProductSessionUnsafe(productId);
                if (result != null)
                {
                    return result;
                }
            }
            
            // Auth and client info are gathered and the license engaged on a worker thread,
            // outside the dictionary lock but still inside the semaphore.
            var (engagementResult, error) =
                await Task.Run(() =>
                    {
                        var authInfo = _authInfoProvider.GetAuthInfo();
                        var clientInfo = _clientInfoProvider.GetClientInfo();
                        
                        var error = _licenseProvider.TryEngageLicense(productId, authInfo, clientInfo, _revokeCallback, out var result);
                        // If cancellation arrived while the provider was engaging, the fresh
                        // handle is released right away and the call throws, so a cancelled begin
                        // does not keep an engaged handle that no session tracks.
                        if (cancellationToken.IsCancellationRequested && error == Errors.Ok)
                        {
                            _licenseProvider.TryDisengageLicense(result.Handle, clientInfo);
                            throw new OperationCanceledException(cancellationToken);
                        }
                        
                        return (result, error);
                    },
                    cancellationToken).WaitAsync(cancellationToken).ConfigureAwait(false);

            lock (_sessionData)
            {
                // Success records the handle and returns an engaged session; any other error code
                // yields a session in Error state that is not added to ProductSessions.
                return error == Errors.Ok ? AcquireProductSession(productId, engagementResult) : AcquireErrorProductSession(productId, error);
            }
        }
        finally
        {
            _syncRoot.Release();
        }
    }

    public bool TryGetStatisticsInfo(ProductId productId, out StatisticsInfo statisticsInfo)
    {
        ObjectDisposedException.ThrowIf(_isDisposed, this);
        
        lock (_sessionData)
        {
            if (_sessionData.TryGetValue(productId, out var sessionData) && sessionData.Handle != 0)
            {
                // The provider is queried while the lock is held; since revoke and end clear
                // Handle under this lock before disengaging, the handle read here has not been
                // released yet.
                return _licenseProvider.TryGetStatisticsInfo(sessionData.Handle, out statisticsInfo);
            }
        }

        statisticsInfo = default;
        return false;
    }

    private async Task ReevaluateSessionsAsync(ProductId productId, DateTime expirationDate, CancellationToken cancellationToken = default)
    {
        await _syncRoot.WaitAsync(cancellationToken).ConfigureAwait(false);
        try
        {
            // Remaining time is capped at 30 days. Example: with 75 days left, ticks fire after
            // 30, 30 and 15 days; at the last tick the remaining time is zero or negative and
            // sessions are revoked as LicenseExpired.
            var newDueTime = MinTimeSpan(expirationDate - _dateTimeProvider.UtcNow, MaxTimerDueTime);
            if (newDueTime <= TimeSpan.Zero)
            {
                await RevokeSessionsUnsafeAsync(productId, ProductSessionChangeReason.LicenseExpired).ConfigureAwait(false);
                return;
            }

            lock (_sessionData)
            {
                ReevaluateExpirationDateTimerUnsafe(newDueTime, productId);

                void ReevaluateExpirationDateTimerUnsafe(TimeSpan newDueTime, ProductId productId)
                {
                    ref var sessionData = ref CollectionsMarshal.GetValueRefOrNullRef(_sessionData, productId);

                    // Re-arms the existing one-shot timer in place instead of creating a new one.
                    sessionData.ExpirationDateTimer.Change(newDueTime, Timeout.InfiniteTimeSpan);
                }
            }
        }
        finally
        {
            _syncRoot.Release();
        }
    }

    /// <summary>
    /// Revokes one product; called from the provider's revoke callback with LicenseTerminated and
    /// takes the semaphore around the unsafe variant.
    /// </summary>
    private async Task RevokeSessionsAsync(ProductId productId, ProductSessionChangeReason reason, CancellationToken cancellationToken = default)
    {
        await _syncRoot.WaitAsync(cancellationToken).ConfigureAwait(false);
        try
        {
            await RevokeSessionsUnsafeAsync(productId, reason).ConfigureAwait(false);
        }
        finally
        {
            _syncRoot.Release();
        }
    }

    /// <summary>
    /// Revokes every known product in turn; the keys are copied under the lock so the dictionary is
    /// not read while each disengage is awaited.
    /// </summary>
    private async Task RevokeSessionsAsync(ProductSessionChangeReason reason, CancellationToken cancellationToken = default)
    {
        await _syncRoot.WaitAsync(cancellationToken).ConfigureAwait(false);
        try
        {
            ProductId[] productIds;

            lock (_sessionData)
            {
                productIds = _sessionData.Keys.ToArray();
            }

            foreach (var productId in productIds)
            {
                await RevokeSessionsUnsafeAsync(productId, reason).ConfigureAwait(false);
            }
        }
        finally
        {
            _syncRoot.Release();
        }
    }

    /// <summary>
    /// Caller must hold the semaphore. State is cleared and events raised under the lock first,
    /// then the provider disengage runs outside it; a zero handle means nothing was engaged and
    /// nothing is released.
    /// </summary>
    private async Task RevokeSessionsUnsafeAsync(ProductId productId, ProductSessionChangeReason reason)
    {
        System.IntPtr handle;
        lock (_sessionData)
        {
            handle = RevokeProductSessions(productId, reason);
        }

        if (handle != 0)
        {
            var error = await Task.Run(() => // no cancellation, correctness must be guaranteed
                {
                    var clientInfo = _clientInfoProvider.GetClientInfo();
                    return _licenseProvider.TryDisengageLicense(handle, clientInfo);
                }).ConfigureAwait(false);

            if (error != Errors.Ok)
            {
                _logger.LogWarning($"License session for {productId} could not be released. State: Revoked; Error: {error};");
            }
            else
            {
                _logger.LogInformation($"License session for {productId} released. State: Revoked;");
            }              
        }
    }

    /// <summary>
    /// Ends one product session. Only the last engaged product session of a product releases the
    /// license: with two sessions sharing a handle, disposing the first just removes it, disposing
    /// the second disengages the handle.
    /// </summary>
    private async Task EndSessionAsync(ProductSession productSession, CancellationToken cancellationToken = default)
    {
        await _syncRoot.WaitAsync(cancellationToken).ConfigureAwait(false);
        try
        {
            nint handle;

            lock (_sessionData)
            {
                // Disengaged, revoked and error sessions return at once, so a second dispose does
                // nothing.
                if (productSession.State != ProductSessionState.Engaged)
                {
                    return;
                }

                // True means handled without releasing anything: no engaged entry, or other
                // product sessions still use the handle.
                if (DetachProductSessionUnsafe())
                {
                    return;
                }

                handle = DisengageLicensesUnsafe();
            }

            if (handle != 0)
            {
                var error = await Task.Run(() => // no cancellation, correctness must be guaranteed
                {
                    var clientInfo = _clientInfoProvider.GetClientInfo();
                    return _licenseProvider.TryDisengageLicense(handle, clientInfo);
                }, CancellationToken.None).ConfigureAwait(false);

                if (error != Errors.Ok)
                {
                    _logger.LogWarning($"License session for {productSession.ProductId} could not be released. State: Disengaged; Error: {error};");
                }
                else
                {
                    _logger.LogInformation($"License session for {productSession.ProductId} released. State: Disengaged;");
                }
            }

            bool DetachProductSessionUnsafe()
            {
                ref var sessionData = ref CollectionsMarshal.GetValueRefOrNullRef(_sessionData, productSession.ProductId);
                if (Unsafe.IsNullRef(ref sessionData) || sessionData.Handle == 0)
                {
                    return true;
                }

                // One or no sessions left means this is the last user; false tells the caller to
                // disengage the license itself.
                if (sessionData.ProductSessions.Count <= 1)
                {
                    return false;
                }

                var removed = sessionData.ProductSessions.Remove(productSession);
                ThrowHelper.ThrowIfFalse(removed);

                productSession.State = ProductSessionState.Disengaged;
                OnProductSessionChanged(productSession, ProductSessionState.Engaged);

                return true;
            }

            nint DisengageLicensesUnsafe()
            {
                ref var sessionData = ref CollectionsMarshal.GetValueRefOrNullRef(_sessionData, productSession.ProductId);
                if (Unsafe.IsNullRef(ref sessionData) || sessionData.Handle == 0)
                {
                    return 0;
                }

                // Captures the handle, then resets the entry to its unengaged state; the caller
                // disengages the returned handle outside the lock.
                var handle = sessionData.Handle;

                sessionData.ExpirationDateTimer?.Dispose();

                sessionData.Handle = 0;
                sessionData.ExpirationDateTimer = null;
                sessionData.ProductSessions.Clear();

                var licenseSession = sessionData.Session;
                productSession.State = ProductSessionState.Disengaged;
                licenseSession.State = LicenseSessionState.Disengaged;

                OnProductSessionChanged(productSession, ProductSessionState.Engaged);
                OnLicenseSessionChanged(licenseSession, LicenseSessionState.Engaged);
                
                return handle;
            }
        }
        finally
        {
            _syncRoot.Release();
        }
    }

    /// <summary>
    /// Caller must hold the dictionary lock. Returns null when the product has no engaged handle;
    /// otherwise adds a new product session that shares the cached License object and raises a
    /// Disengaged-to-Engaged event.
    /// </summary>
    private ProductSession? GetProductSessionUnsafe(ProductId productId)
    {
        ref var sessionData = ref GetOrCreateSessionDataUnsafe(productId);
        if (sessionData.Handle == 0)
        {
            return null;
        }

        var cachedLicenseSession = sessionData.Session;
        var result = new ProductSession(this)
        {
            ProductId = cachedLicenseSession.ProductId,
            State = ProductSessionState.Engaged,
            Error = Errors.Ok,
            License = cachedLicenseSession.License
        };

        sessionData.ProductSessions.Add(result);

        _logger.LogInformation($"License session for {cachedLicenseSession.ProductId} acquired. State: Engaged; LicenseType: {cachedLicenseSession.License.Group};");

        OnProductSessionChanged(result, ProductSessionState.Disengaged);

        return result;
    }

    /// <summary>
    /// The error session gets State Error and is not added to ProductSessions, so disposing it does
    /// nothing; the shared license session also moves to Error.
    /// </summary>
    private ProductSession AcquireErrorProductSession(ProductId productId, Errors error)
    {
        var existing = AcquireLicenseSessionErrorUnsafe(productId, error);
        var result = new ProductSession(this)
        {
            ProductId =  productId,
            State = ProductSessionState.Error,
            Error = error,
            License = existing.License
        };

        OnProductSessionChanged(result, ProductSessionState.Disengaged);

        _logger.LogWarning($"License session for {productId} could not be acquired. State: Error; Error: {error};");

        return result;
    }

    private ProductSession AcquireProductSession(ProductId productId, LicenseEngagementResult result)
    {
        // Called under the lock after a successful engage; writes go through the ref so the handle
        // and timer land in the stored entry.
        ref var sessionData = ref GetOrCreateSessionDataUnsafe(productId);
        sessionData.Handle = result.Handle;
        // A timer is armed only for licenses with an expiration date and carries product and date
        // as state for Timer_OnTick. Example: an expiration 10 days ahead gives a 10-day due time,
        // 45 days ahead gives 30.
        sessionData.ExpirationDateTimer = result.ExpirationDate is DateTime expirationDate
            ? _timerFactory.Create(Timer_OnTick, (productId, expirationDate),
                MinTimeSpan(expirationDate - _dateTimeProvider.UtcNow, MaxTimerDueTime), Timeout.InfiniteTimeSpan)
            : null;

        var licenseSession = sessionData.Session;
        var previousState = licenseSession.State;
        licenseSession.State = LicenseSessionState.Engaged;
        licenseSession.Error = Errors.Ok;
        // A new License object replaces the previous one, so product sessions created earlier keep
        // the old object.
        licenseSession.License = new License
        {
            ProductId = productId,
            ProductCode = result.ProductCode,
            Type = result.Type,
            ExpirationDate = result.ExpirationDate,
            LicenseServerUrl = result.LicenseServerUrl
        };

        // The previous state is reported as it was before this call, so the event may show Error,
        // Revoked or Disengaged changing to Engaged.
        OnLicenseSessionChanged(licenseSession, previousState);

        var productSession = new ProductSession(this)
        {
            ProductId = productId,
            State = ProductSessionState.Engaged,
            Error = Errors.Ok,
            License = licenseSession.License
        };

        sessionData.ProductSessions.Add(productSession);

        OnProductSessionChanged(productSession, ProductSessionState.Disengaged);

        _logger.LogInformation($"License session for {productId} acquired from {result.LicenseServerUrl}. State: Engaged; LicenseType: {result.Type}; ExpirationDate: {(result.ExpirationDate != null ? result.ExpirationDate.Value.ToString(CultureInfo.InvariantCulture) : "Never")}");

        return productSession;
    }

    /// <summary>
    /// Keeps the existing License on the shared session and only updates state and error.
    /// </summary>
    private LicenseSession AcquireLicenseSessionErrorUnsafe(ProductId productId, Errors error)
    {
        var licenseSession = GetOrCreateSessionDataUnsafe(productId).Session;
        var previousState = licenseSession.State;
        licenseSession.State = LicenseSessionState.Error;
        licenseSession.Error = error;

        OnLicenseSessionChanged(licenseSession, previousState);

        return licenseSession;
    }

    /// <summary>
    /// Caller must hold the dictionary lock. Returns the handle to release, or 0 when nothing is
    /// engaged, in which case no events are raised.
    /// </summary>
    private nint RevokeProductSessions(ProductId productId, ProductSessionChangeReason reason)
    {
        ref var sessionData = ref CollectionsMarshal.GetValueRefOrNullRef(_sessionData, productId);
        if (Unsafe.IsNullRef(ref sessionData) || sessionData.Handle == 0)
        {
            return 0;
        }
        
        var handle = sessionData.Handle;
        // Maps the product-level reason onto the license-level one: an explicit revoke, as from
        // disposal, is reported as Implicit for the license session; an unknown reason throws
        // before any state changes.
        var sessionChangeReason = reason switch
        {
            ProductSessionChangeReason.Explicit => LicenseSessionChangeReason.Implicit,
            ProductSessionChangeReason.LicenseExpired => LicenseSessionChangeReason.LicenseExpired,
            ProductSessionChangeReason.LicenseTerminated => LicenseSessionChangeReason.LicenseTerminated,
            _ => throw new ArgumentOutOfRangeException(nameof(reason), reason, null)
        };

        foreach (var productSession in sessionData.ProductSessions)
        {
            // Each product session's own SyncRoot is held while its state flips to Revoked.
            lock (productSession.SyncRoot)
            {
                productSession.State = ProductSessionState.Revoked;
                OnProductSessionChanged(productSession, ProductSessionState.Engaged, reason);
            }
        }
        
        var cachedLicenseSession = sessionData.Session;
        cachedLicenseSession.State = LicenseSessionState.Revoked;
        OnLicenseSessionChanged(cachedLicenseSession, LicenseSessionState.Engaged, sessionChangeReason);
        
        // Clearing the list means later disposal of these sessions finds them Revoked and does
        // nothing.
        sessionData.ExpirationDateTimer?.Dispose();
        sessionData.Handle = 0;
        sessionData.ExpirationDateTimer = null;
        sessionData.ProductSessions.Clear();
        
        return handle;
    }
    
    /// <summary>
    /// Passed to the provider at engagement; on notification the product's sessions are revoked as
    /// LicenseTerminated, waiting for the semaphore like any other change.
    /// </summary>
    private async void CgAuth_OnLicenseRevoked(ProductId productId)
    {
        await RevokeSessionsAsync(productId, ProductSessionChangeReason.LicenseTerminated).ConfigureAwait(false);
    }

    private async void Timer_OnTick(object? state)
    {
        // State is the (product, expiration date) tuple set in AcquireProductSession.
        var (productId, expirationDate) = ((ProductId, DateTime)) state!;
        await ReevaluateSessionsAsync(productId, expirationDate).ConfigureAwait(false);
    }

    public void Dispose()
    {
        // Only the first call to either dispose method revokes; later calls return at once.
        if (Interlocked.Exchange(ref _isDisposed, true))
        {
            return;
        }

        // Blocks until every product has been revoked with reason Explicit and its handle
        // disengaged.
        RevokeSessionsAsync(ProductSessionChangeReason.Explicit).ConfigureAwait(false).GetAwaiter().GetResult();
    }

    public async ValueTask DisposeAsync()
    {
        if (Interlocked.Exchange(ref _isDisposed, true))
        {
            return;
        }

        await RevokeSessionsAsync(ProductSessionChangeReason.Explicit).ConfigureAwait(false);
    }

    private void OnProductSessionChanged(ProductSession productSession, ProductSessionState previousState, ProductSessionChangeReason reason = ProductSessionChangeReason.Explicit)
    {
        ProductSessionChanged?.Invoke(this, new ProductSessionChangedEventArgs
        {
            Session = productSession,
            CurrentState = productSession.State,
            PreviousState = previousState,
            Reason = reason
        });
    }

    private void OnLicenseSessionChanged(LicenseSession licenseSession, LicenseSessionState previousState, LicenseSessionChangeReason reason = LicenseSessionChangeReason.Implicit)
    {
        LicenseSessionChanged?.Invoke(this, new LicenseSessionChangedEventArgs
        {
            Session = licenseSession,
            CurrentState = licenseSession.State,
            PreviousState = previousState,
            Reason = reason
        });
    }

    /// <summary>
    /// Returns the shorter span, e.g. 45 and 30 days give 30 days.
    /// </summary>
    private static TimeSpan MinTimeSpan(TimeSpan a, TimeSpan b) => b < a ? b : a;

    /// <summary>
    /// A struct stored by value in the dictionary: it must be changed through a ref, as a change to
    /// a copy would not reach the stored entry; the ProductSessions list is one reference shared by
    /// any copy.
    /// </summary>
    private struct SessionData
    {
        public SessionData() { }

        public nint Handle
        {
            readonly get => _handle;
            set => _handle = value;
        }

        public required LicenseSession Session
        {
            readonly get => _session;
            init => _session = value;
        }

        public ITimer? ExpirationDateTimer
        {
            readonly get => _expirationDateTimer;
            set => _expirationDateTimer = value;
        }

        public readonly List<ProductSession> ProductSessions = [];

        private nint _handle;
        private readonly LicenseSession _session;
        private ITimer? _expirationDateTimer;
    }

    private class License : ILicense
    {
        public required ProductId ProductId { get; init; }
        public required string? ProductCode { get; init; }

        /// <summary>
        /// Every non-trial type counts as Commercial, so IsCommercial and IsTrial are always
        /// opposites.
        /// </summary>
        public LicenseGroup Group => Type == LicenseType.Trial ? LicenseGroup.Trial : LicenseGroup.Commercial;
        public required LicenseType Type { get; init; }

        public required DateTime? ExpirationDate { get; init; }
        public required string LicenseServerUrl { get; init; }

        public bool IsCommercial => Group != LicenseGroup.Trial;
        public bool IsTrial => Type == LicenseType.Trial;
    }

    private class LicenseSession : ILicenseSession
    {
        public required ProductId ProductId { get; init; }

        public required Errors Error { get; internal set; }
        public required LicenseSessionState State { get; internal set; }

        /// <summary>
        /// Replaced on each successful engage; an error keeps the previous value.
        /// </summary>
        public required ILicense? License { get; internal set; }
    }

    private class ProductSession : IProductSession
    {
        private readonly ChaosSessionManager _sessionManager;

        public ProductSession(ChaosSessionManager sessionManager)
        {
            _sessionManager = sessionManager;
            SyncRoot = new object();
        }

        /// <summary>
        /// Locked by RevokeProductSessions while it changes State.
        /// </summary>
        public object SyncRoot { get; }

        public required ProductId ProductId { get; init; }

        public required ProductSessionState State { get; internal set; }
        public required Errors Error { get; init; }

        public required ILicense License { get; init; }

        public void Dispose()
        {
            // Only an engaged session ends anything; revoked, disengaged or error sessions are
            // left as they are.
            if (State == ProductSessionState.Engaged)
            {
                // Blocks the calling thread until the semaphore is free and any disengage has
                // finished.
                _sessionManager.EndSessionAsync(this).ConfigureAwait(false).GetAwaiter().GetResult();
            }
        }

        public async ValueTask DisposeAsync()
        {
            if (State == ProductSessionState.Engaged)
            {
                await _sessionManager.EndSessionAsync(this).ConfigureAwait(false);
            }
        }
    }
}
