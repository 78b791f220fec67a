/*
 * Engages a product license and returns an error code plus an engagement result carrying a handle.
 * That handle is what later disengagement and statistics lookups take.
 */
using Eltador.License.Services.Marshaling;

namespace Eltador.License.Services;

public interface IChaosLicenseProvider
{
    ChaosLicenseError TryEngageLicense(
        ProductId productId,
        AuthInfo authInfo,
        ClientInfo clientInfo,
        LicenseRevokeCallback revokeCallback,
        out LicenseEngagementResult engagementResult
    );

    ChaosLicenseError TryDisengageLicense(nint handle, ClientInfo clientInfo);

    bool TryGetStatisticsInfo(nint handle, out StatisticsInfo statisticsInfo);
}
