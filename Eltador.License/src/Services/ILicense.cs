namespace Eltador.License.Services;

/// <summary>
/// License information.
/// </summary>
public interface ILicense
{
    /// <summary>
    /// Gets the product ID.
    /// </summary>
    ProductId ProductId { get; }

    /// <summary>
    /// Gets the product code.
    /// </summary>
    string? ProductCode { get; }

    /// <summary>
    /// Gets the license group.
    /// </summary>
    LicenseGroup Group { get; }

    /// <summary>
    /// Gets the license type.
    /// </summary>
    LicenseType Type { get; }

    /// <summary>
    /// Gets the expiration date and time (UTC) of the license, or <see langword="null"/> if unlimited.
    /// </summary>
    DateTime? ExpirationDate { get; }

    /// <summary>
    /// Gets the license server URL.
    /// </summary>
    string? LicenseServerUrl { get; }

    /// <summary>
    /// Gets whether the license is commercial.
    /// </summary>
    bool IsCommercial { get; }

    /// <summary>
    /// Gets whether the license is a trial license.
    /// </summary>
    bool IsTrial { get; }
}
