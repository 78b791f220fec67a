/*
 * Health flag for one component, with optional error text.
 */
namespace Eltador.Accounts.Ula.Dto;

public class StatusItem
{
	public required bool Healthy { get; init; }

	public string? Error { get; init; }
}
