namespace Eltador.Accounts.Services
{
    /// <summary>
    ///     Represents a Chaos account.
    /// </summary>
    /// <param name="Id" type="string">
    ///     The ID of the account.
    /// </param>
    /// <param name="Email" type="string">
    ///     The email of the account.
    /// </param>
    /// <param name="FirstName" type="string">
    ///     The first name of the account holder.
    /// </param>
    /// <param name="LastName" type="string">
    ///     The last name of the account holder.
    /// </param>
    public record ChaosAccount (string Id, string Email, string FirstName, string LastName);
}
