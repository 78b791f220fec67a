namespace Eltador.License.Services;

/// <summary>
/// Represents the state of a license session.
/// </summary>
public enum LicenseSessionState
{
    /// <summary>
    /// No license has been acquired yet.
    /// </summary>
    Disengaged = 0,

    /// <summary>
    /// The license has been acquired and has not yet been revoked.
    /// </summary>
    Engaged = 1,

    /// <summary>
    /// The license has been revoked by the Chaos license server.
    /// </summary>
    Revoked = 2,

    /// <summary>
    /// An error occured during license acquisition or revocation.
    /// </summary>
    Error = 3,
}
