namespace Eltador.Accounts.Ula.Client;

/// <summary>
/// Represents the state of the <see cref="IUlaTokenManager"/>.
/// </summary>
public enum UlaTokenState
{
    /// <summary>
    /// The <see cref="IUlaTokenManager"/> is not initialized.
    /// </summary>
    Uninitialized,

    /// <summary>
    /// The chaos token is not available.
    /// </summary>
    Unavailable,

    /// <summary>
    /// The chaos token is available.
    /// </summary>
    Available
}
