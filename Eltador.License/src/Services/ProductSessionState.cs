using JetBrains.Annotations;

namespace Eltador.License.Services;

/// <summary>
/// Represents the state of a <see cref="IProductSession"/>.
/// </summary>
[PublicAPI]
public enum ProductSessionState
{
    /// <summary>
    /// License has been acquired.
    /// </summary>
    Engaged = 0,

    /// <summary>
    /// SDK has been deinitialized.
    /// </summary>
    Disengaged = 1,

    /// <summary>
    /// License has been revoked by the Chaos license server.
    /// </summary>
    Revoked = 2,

    /// <summary>
    /// An error occured during license acquisition or revocation.
    /// </summary>
    Error = 3,
}
