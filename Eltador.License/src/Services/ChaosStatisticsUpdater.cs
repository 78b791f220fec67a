/*
 * Schedules a one-shot statistics check 30 to 59 seconds after the Eltador license session becomes
 * engaged or the last rendered document path changes, replacing any pending timer each time. A
 * license session leaving Engaged cancels the pending check. When the timer fires, CheckStatistics
 * skips dev builds and, if the session's statistics show no license requests yet, sends an
 * update-check request describing the machine, host CAD, product version and current file. Timers
 * are swapped with Interlocked.Exchange and the replaced one is disposed.
 */
using Eltador.Cad;
using Eltador.Cad.Documents;
using Eltador.Integration;
using Eltador.UpdateLogic;

namespace Eltador.License.Services;

internal sealed class ChaosStatisticsUpdater : IChaosStatisticsUpdater
{
    /// <summary>
    /// Bounds for the random delay; Random.Next excludes the upper bound, so delays are 30 to 59
    /// whole seconds.
    /// </summary>
    private static readonly int TimerMinDurationInSeconds = 30;
    private static readonly int TimerMaxDurationInSeconds = 60;

    private readonly IChaosSessionManager _chaosSessionManager;
    private readonly IProductVersionReader _productVersionProvider;
    private readonly Lazy<ICadEnvironment> _cadEnvironment;
    private readonly ISystemInfoProvider _systemInfoProvider;
    private readonly IFingerprintProvider _fingerprintProvider;
    private readonly IUpdateCheck _updateCheck;
    private readonly ITimerFactory _timerFactory;
    private readonly ILastRenderedDocumentProvider _lastRenderedDocumentProvider;
    private readonly Lazy<ICadDocuments> _cadDocuments;
    private readonly ILogger _logger;
    
    /// <summary>
    /// At most one pending check; swapped atomically, with the replaced timer disposed.
    /// </summary>
    private ITimer? _checkStatisticsTimer;

    public ChaosStatisticsUpdater(
        IChaosSessionManager chaosSessionManager,
        IProductVersionReader productVersionProvider,
        Lazy<ICadEnvironment> cadEnvironment,
        ISystemInfoProvider systemInfoProvider,
        IFingerprintProvider fingerprintProvider,
        IUpdateCheck updateCheck,
        ITimerFactory timerFactory,
        ILastRenderedDocumentProvider lastRenderedDocumentProvider,
        Lazy<ICadDocuments> cadDocuments,
        ILogger logger)
    {
        _chaosSessionManager = chaosSessionManager;
        _productVersionProvider = productVersionProvider;
        _cadEnvironment = cadEnvironment;
        _systemInfoProvider = systemInfoProvider;
        _fingerprintProvider = fingerprintProvider;
        _updateCheck = updateCheck;
        _timerFactory = timerFactory;
        _lastRenderedDocumentProvider = lastRenderedDocumentProvider;
        _cadDocuments = cadDocuments;
        _logger = logger;
        
        _chaosSessionManager.LicenseSessionChanged += ChaosManagerLicenseChanged;
        _lastRenderedDocumentProvider.FilePathChanged += LastRenderedDocumentProvider_FilePathChanged;
    }

    public void CheckStatistics()
    {
        try
        {
            if (_productVersionProvider.IsDevBuild) // Don't check statistics for DEV builds
            {
                return;
            }

            // Statistics exist only while an Eltador handle is engaged; a request count below 1 is
            // taken as the first session start.
            if (_chaosSessionManager.TryGetStatisticsInfo(ProductId.Eltador, out var statisticsInfo) &&
                statisticsInfo.LicenseRequestCount < 1)
            {
                NotifyUpdateCheck(); // Notify on first session start
            }
        }
        catch (Exception ex)
        {
            // Everything is caught because this runs from a timer callback, where no caller would
            // receive the exception.
            _logger.LogException(ex);
        }
    }

    private void NotifyUpdateCheck()
    {
        // The lazy CAD documents are only resolved when no rendered path is known; with neither
        // path the request carries an empty string.
        var filePath = _lastRenderedDocumentProvider.FilePath ?? _cadDocuments.Value.ActiveDocument?.Filepath ??
                       string.Empty;

        var updateCheckRequest = new ComponentUpdateCheckRequest(
            _fingerprintProvider.GetFingerprint(),
            _systemInfoProvider.MachineName,
            _systemInfoProvider.UserName,
            _cadEnvironment.Value.HostCad.ToString(),
            _cadEnvironment.Value.CadVersionInformation.ToInformationalString(),
            _productVersionProvider.ProductVersion.ToString(3),
            filePath);

        _updateCheck.CheckUpToDate(updateCheckRequest);
    }

    private void ChaosManagerLicenseChanged(object? sender, LicenseSessionChangedEventArgs e)
    {
        if (e.Session.ProductId != ProductId.Eltador)
        {
            return;
        }

        // Engaged starts or restarts the countdown; any other state cancels the pending check.
        if (e.Session.State == LicenseSessionState.Engaged) // State changed to Engaged
        {
            var newCheckStatisticsTimer = CreateStatisticsTimer();
            var existingTimer = Interlocked.Exchange(ref _checkStatisticsTimer, newCheckStatisticsTimer);
            existingTimer?.Dispose();
        }
        else // State changed to Disengaged, Revoked or Error
        {
            var existingTimer = Interlocked.Exchange(ref _checkStatisticsTimer, null);
            existingTimer?.Dispose();
        }
    }

    private void LastRenderedDocumentProvider_FilePathChanged(object? sender, FilePathChangedEventArgs e)
    {
        // A path change restarts the countdown even when no license is engaged; the later check
        // sends nothing unless statistics are available by then.
        var newCheckStatisticsTimer = CreateStatisticsTimer();
        var existingTimer = Interlocked.Exchange(ref _checkStatisticsTimer, newCheckStatisticsTimer);
        existingTimer?.Dispose();
    }

    private ITimer CreateStatisticsTimer()
    {
        return _timerFactory.Create(OnTimerFinished, this,
            TimeSpan.FromSeconds(Random.Shared.Next(TimerMinDurationInSeconds, TimerMaxDurationInSeconds)),
            Timeout.InfiniteTimeSpan);
    }

    /// <summary>
    /// Timer state is the updater itself, so this static callback needs no closure.
    /// </summary>
    private static void OnTimerFinished(object? state) => ((ChaosStatisticsUpdater)state!).CheckStatistics();
}
