namespace Eltador.Accounts.Services;

/// <summary>
/// Describes an error that occurred in managing account information in the <see cref="ChaosAccountManager"/> of the Chaos framework.
/// </summary>
public enum ChaosAccountError
{
    /// <summary>
    /// The Chaos desktop application (core) is not responding. 
    /// Is the Chaos Core started? Please contact Chaos support or start the Chaos application.
    /// </summary>
    NoResponse = -88,

    /// <summary>
    /// Your version of the Eltador Chaos Plugin is outdated.
    /// Please resolve the issue or contact Chaos support.
    /// </summary>
    Outdated = -87,

    /// <summary>
    /// The Chaos application is blocked by a proxy configuration.
    /// </summary>
    ProxyFailure = -86,

    /// <summary>
    /// The Chaos application can't connect to its backend.
    /// </summary>
    NoBackendConnection = -85,

    /// <summary>
    /// The Chaos application returned an error 500 interal server from backend.
    /// </summary>
    BackendServerError = -84,

    /// <summary>
    /// The user logged into Chaos is not the same as the skp file opener.
    /// </summary>
    UserMismatch = -83,

    /// <summary>
    /// No errors.
    /// </summary>
    Ok = 0
}
