namespace Eltador.License.Services;

/// <summary>
/// Provides data for the <see cref="IChaosSessionManager.LicenseSessionChanged"/> event.
/// </summary>
public class LicenseSessionChangedEventArgs : EventArgs
{
    /// <summary>
    /// Gets the license session.
    /// </summary>
    public required ILicenseSession Session { get; init; }

    /// <summary>
    /// Gets the current session state.
    /// </summary>
    public required LicenseSessionState CurrentState { get; init; }

    /// <summary>
    /// Gets the session state before the event.
    /// </summary>
    public required LicenseSessionState PreviousState { get; init; }

    /// <summary>
    /// Gets the reason of the state change.
    /// </summary>
    public required LicenseSessionChangeReason Reason { get; init; }
}
