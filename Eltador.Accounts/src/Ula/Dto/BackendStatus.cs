/*
 * Backend health, holding only the Oidc status item.
 */
namespace Eltador.Accounts.Ula.Dto;

public class BackendStatus
{
	public required StatusItem Oidc { get; init; }
}
