/*
 * Event data carrying the new access token, which may be null.
 */
namespace Eltador.Accounts.Ula.Client;

public class UlaTokenChangedEventArgs : EventArgs
{
	public UlaTokenChangedEventArgs(string? accessToken)
	{
		AccessToken = accessToken;
	}

	public string? AccessToken { get; }
}
