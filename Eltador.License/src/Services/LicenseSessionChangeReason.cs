namespace Eltador.License.Services;

/// <summary>
/// Describes a reason of a license session change.
/// </summary>
public enum LicenseSessionChangeReason
{
    /// <summary>
    /// Implicit marks any change other than expiry or termination.
    /// </summary>
    Implicit = 0,
    LicenseExpired = 1,
    LicenseTerminated = 2,
}
