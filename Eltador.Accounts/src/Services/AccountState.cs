namespace Eltador.Accounts.Services;

/// <summary>
/// Describes the account state in the <see cref="ChaosAccountManager"/> of the Chaos framework.
/// </summary>
public enum AccountState
{
    /// <summary>
    /// The <see cref="ChaosAccountManager"/> is not initialized.
    /// </summary>
    Uninitialized,

    /// <summary>
    /// The <see cref="ChaosAccountManager"/> is not available.
    /// </summary>
    Unavailable,

    /// <summary>
    /// A chaos user account is connected the <see cref="ChaosAccountManager"/>.
    /// </summary>
    Authenticated,

    /// <summary>
    /// No chaos user account is connected the <see cref="ChaosAccountManager"/>.
    /// </summary>
    Unauthenticated
}
