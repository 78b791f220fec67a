using Eltador.Network;

namespace Eltador.Authentication;

/// <summary>
/// An <see cref="IHttpProvider"/> that signs requests to the domains it handles with the account's token.
/// </summary>
public interface IAuthenticateHttpProvider : IHttpProvider
{
    /// <summary>
    /// The signed-in user's name for <paramref name="domain"/>, or null.
    /// </summary>
    Task<string> GetAuthenticatedUserAsync(string domain, CancellationToken cancellationToken = default);
}
