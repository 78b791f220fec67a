/*
 * Exposes a source string, settings, a current availability status and an async status query.
 */
using Eltador.Integration.Utils;

namespace Eltador.License.Utils;

public interface ICgAuthInfoProvider
{
    string Source { get; }

    CgAuthSettings Settings { get; }

    AvailabilityStatus Status { get; }

    Task<AvailabilityStatus> GetStatusAsync(CancellationToken cancellationToken = default);
}
