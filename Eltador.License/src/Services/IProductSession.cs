using JetBrains.Annotations;

namespace Eltador.License.Services;

/// <summary>
/// A state-tracking session of a product.
/// </summary>
[PublicAPI]
public interface IProductSession : IDisposable, IAsyncDisposable
{
    /// <summary>
    /// Gets the ID of the session product.
    /// </summary>
    ProductId ProductId { get; }

    /// <summary>
    /// Gets the current state of the session.
    /// </summary>
    ProductSessionState State { get; }

    /// <summary>
    /// Gets the error of the session.
    /// </summary>
    ChaosLicenseError Error { get; }
    
    /// <summary>
    /// Gets the information about the license.
    /// </summary>
    ILicense? License { get; }
}
