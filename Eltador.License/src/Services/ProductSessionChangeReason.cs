namespace Eltador.License.Services;

/// <summary>
/// Describes a reason of a product session change.
/// </summary>
public enum ProductSessionChangeReason
{
    /// <summary>
    /// Explicit marks a change made by the caller, as opposed to expiry or termination.
    /// </summary>
    Explicit = 0,
    LicenseExpired = 1,
    LicenseTerminated = 2,
}
