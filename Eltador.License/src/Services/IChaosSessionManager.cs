/*
 * Tracks license and product sessions per ProductId and raises events when their state changes.
 * Callers can verify or query a license, read statistics and begin product sessions
 * asynchronously. The manager is disposable both synchronously and asynchronously.
 */
using System.Diagnostics.CodeAnalysis;

namespace Eltador.License.Services;

public interface IChaosSessionManager : IDisposable, IAsyncDisposable
{
    event EventHandler<LicenseSessionChangedEventArgs>? LicenseSessionChanged;

    event EventHandler<ProductSessionChangedEventArgs>? ProductSessionChanged;

    void VerifyLicense(ProductId productId);

    bool HasLicense(ProductId productId);

    bool TryGetLicenseSession(ProductId productId, [MaybeNullWhen(false)] out ILicenseSession licenseSession);

    bool TryGetStatisticsInfo(ProductId productId, out StatisticsInfo statisticsInfo);

    Task<IProductSession> BeginSessionAsync(ProductId productId, CancellationToken cancellationToken = default);
}
