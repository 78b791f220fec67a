namespace Eltador.Authentication;

public interface IAuthenticationTokenProvider
{
    /// <summary>
    /// The token for <paramref name="domain"/>, or null.
    /// </summary>
    Task<string> GetAuthenticationTokenAsync(string domain, CancellationToken cancellationToken = default);
}
