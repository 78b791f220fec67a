namespace Eltador.License.Services;

/// <summary>
/// Carries no message or data. The exception type itself is the signal.
/// </summary>
[Serializable]
public class InactiveLicenseException : Exception
{
    /// <summary>
    /// Initializes a new instance of the <see cref="InactiveLicenseException"/> class.
    /// </summary>
    public InactiveLicenseException() { }
}
