/*
 * Combined status reply: backend health and local machine state.
 */
namespace Eltador.Accounts.Ula.Dto;

public class StatusResponse
{
	public required BackendStatus Backend { get; init; }

	public required LocalStatus Local { get; init; }
}
