namespace Eltador.License.Services;

/// <summary>
/// Represents errors that occur during interactions with the Chaos license server.
/// </summary>
public class LicenseNativeException : Exception
{
    /// <summary>
    /// Initializes a new instance of the <see cref="LicenseNativeException"/> class.
    /// </summary>
    public LicenseNativeException(string message, ChaosLicenseError error) : base(message)
    {
        // Keeps the native error code so callers can branch on it without parsing the message.
        Error = error;
    }

    /// <summary>
    /// Gets the error number.
    /// </summary>
    public ChaosLicenseError Error { get; }
}
