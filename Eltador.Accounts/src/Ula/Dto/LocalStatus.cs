/*
 * Local machine status: active user, OS user and proxy state.
 */
namespace Eltador.Accounts.Ula.Dto;

public class LocalStatus
{
	public string? ActiveUser { get; init; }

	public required string CurrentOSUser { get; init; }

	public required ProxyStatus Proxy { get; init; }
}
