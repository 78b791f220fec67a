/*
 * Exposes a license server URI, its settings and its availability status, with async
 * initialization and an async status query.
 */
using Eltador.Integration.Utils;

namespace Eltador.License.Utils;

public interface ILicenseServerInfoProvider
{
    Uri Source { get; }

    LicenseServerSettings Settings { get; }

    AvailabilityStatus Status { get; }

    Task EnsureInitializedAsync(CancellationToken cancellationToken = default);

    Task<AvailabilityStatus> GetStatusAsync(CancellationToken cancellationToken = default);
}
