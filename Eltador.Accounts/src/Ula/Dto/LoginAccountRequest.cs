/*
 * Login request body; every field is optional and may be null.
 */
namespace Eltador.Accounts.Ula.Dto;

public class LoginAccountRequest
{
	public string? AppId { get; init; }

	public string? ContinueUrl { get; init; }

	public string? Prompt { get; init; }
}
