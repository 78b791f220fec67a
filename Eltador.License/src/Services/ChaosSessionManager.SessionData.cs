using System.Runtime.InteropServices;
using Errors = Eltador.License.Services.ChaosLicenseError;

namespace Eltador.License.Services;

public sealed partial class ChaosSessionManager
{
    /// <summary>
    /// Returns the stored entry for the product, adding a disengaged one with a zero handle when there is none.
    /// Unsafe means the caller must hold the lock on _sessionData.
    /// </summary>
    private ref SessionData GetOrCreateSessionDataUnsafe(ProductId productId)
    {
        ref var sessionData = ref CollectionsMarshal.GetValueRefOrAddDefault(_sessionData, productId, out var exists);
        if (!exists)
        {
            sessionData = new SessionData
            {
                Session = new LicenseSession
                {
                    ProductId = productId,
                    Error = Errors.Ok,
                    State = LicenseSessionState.Disengaged,
                    License = null
                }
            };
        }

        return ref sessionData;
    }
}
