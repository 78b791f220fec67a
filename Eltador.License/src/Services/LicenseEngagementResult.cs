using Eltador.License.Services.Marshaling;

namespace Eltador.License.Services;

/// <summary>
/// Result of an engagement with a product license.
/// </summary>
/// <param name="Handle">Opaque handle to the license.</param>
/// <param name="Type">License type.</param>
/// <param name="ExpirationDate">Date and time (UTC) of license expiration.</param>
/// <param name="ProductCode">Product code of the license.</param>
/// <param name="LicenseServerUrl">URL of the license server.</param>
public record struct LicenseEngagementResult
(
    nint Handle,
    LicenseType Type,
    DateTime? ExpirationDate,
    string? ProductCode,
    string? LicenseServerUrl
);
