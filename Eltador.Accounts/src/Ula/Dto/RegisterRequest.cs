/*
 * Registration body; both the app id and the address are required.
 */
namespace Eltador.Accounts.Ula.Dto;

public class RegisterRequest
{
	public required string AppId { get; init; }

	public required string Address { get; init; }
}
