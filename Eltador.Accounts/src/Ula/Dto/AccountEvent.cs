namespace Eltador.Accounts.Ula.Dto;

/// <summary>
/// Represents the account event.
/// </summary>
public enum AccountEvent
{
    /// <summary>
    /// Indicates the account was logged in.
    /// </summary>
    Login,

    /// <summary>
    /// Indicates the account was logged out.
    /// </summary>
    Logout
}
