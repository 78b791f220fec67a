namespace Eltador.License.Services;

/// <summary>
/// A state tracking session of a license used by the product.
/// </summary>
public interface ILicenseSession
{
    /// <summary>
    /// Gets the ID of the product that owns this session.
    /// </summary>
    ProductId ProductId { get; }

    /// <summary>
    /// Gets the current state of the session.
    /// </summary>
    LicenseSessionState State { get; }

    /// <summary>
    /// Gets the error of the session.
    /// </summary>
    ChaosLicenseError Error { get; }
    
    /// <summary>
    /// Gets the information about the license.
    /// </summary>
    ILicense? License { get; }
}
