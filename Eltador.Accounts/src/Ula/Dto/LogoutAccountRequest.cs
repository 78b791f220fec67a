/*
 * Logout request body with an optional app id and continue URL.
 */
namespace Eltador.Accounts.Ula.Dto;

public class LogoutAccountRequest
{
	public string? AppId { get; init; }

	public string? ContinueUrl { get; init; }
}
