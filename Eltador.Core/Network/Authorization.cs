namespace Eltador.Network;

/// <summary>
/// Key of the <see cref="IHttpProvider"/> registrations: with or without the account's authorization.
/// </summary>
public enum Authorization
{
    NotRequired,
    Required
}
