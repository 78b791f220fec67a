using System;

namespace Eltador.Accounts.Ula.Client;

/// <summary>
/// Represents a interface that generates the chaos authentication token.
/// </summary>
public interface IUlaTokenFactory
{
    /// <summary>
    /// Creates the chaos authentication token with the specified issuer and expiration duration.
    /// </summary>
    /// <param name="issuer">The issuer for the token.</param>
    /// <param name="expirationDuration">The expiration duration of the token.</param>
    /// <returns>The generated chaos authentication token.</returns>
    string CreateToken(string issuer, TimeSpan expirationDuration);
}
