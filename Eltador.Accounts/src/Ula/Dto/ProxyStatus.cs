/*
 * Whether a proxy is in use, plus an optional error message.
 */
namespace Eltador.Accounts.Ula.Dto;

public class ProxyStatus
{
	public required bool InUse { get; init; }

	public string? Error { get; init; }
}
