/*
 * Account list reply, with an empty array as the initializer default.
 */
namespace Eltador.Accounts.Ula.Dto;

public class ListAccountResponse
{
	public required IReadOnlyCollection<AccountDetailsResponse> Accounts { get; init; } = Array.Empty<AccountDetailsResponse>();
}
