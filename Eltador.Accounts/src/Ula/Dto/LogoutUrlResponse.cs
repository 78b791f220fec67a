/*
 * Reply carrying the URL returned by the logout_url path.
 */
namespace Eltador.Accounts.Ula.Dto;

public class LogoutUrlResponse
{
	public required string Url { get; init; }
}
