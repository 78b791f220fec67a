/*
 * Switch request naming the target account by email; the app id is optional.
 */
namespace Eltador.Accounts.Ula.Dto;

public class SwitchAccountRequest
{
	public string? AppId { get; init; }

	public required string AccountEmail { get; init; }
}
