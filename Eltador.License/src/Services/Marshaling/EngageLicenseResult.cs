/*
 * Unmanaged layout of an engage-license result: a handle, a Unix expiration time, an error code,
 * the license type, and fixed 32- and 128-byte buffers for the product code and server URL. The
 * constructor leaves both buffers zero-filled.
 */
namespace Eltador.License.Services.Marshaling;

public unsafe struct EngageLicenseResult
{
    public readonly nint Handle;
    public readonly ulong ExpirationDateUnix;
    public readonly int ErrorCode;
    public readonly LicenseType LicenseType;
    public fixed byte ProductCode[32];
    public fixed byte LicenseServerUrl[128];

    public EngageLicenseResult
    (
        nint handle,
        LicenseType licenseType,
        ulong expirationDateUnix,
        int errorCode
    )
    {
        Handle = handle;
        ExpirationDateUnix = expirationDateUnix;
        ErrorCode = errorCode;
        LicenseType = licenseType;
    }
}
