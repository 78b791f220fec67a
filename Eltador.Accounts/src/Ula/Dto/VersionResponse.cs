/*
 * Service version split into string parts: major, minor, patch and pre-release.
 */
namespace Eltador.Accounts.Ula.Dto;

public class VersionResponse
{
	public required string Major { get; init; }

	public required string Minor { get; init; }

	public required string Patch { get; init; }

	public required string PreRelease { get; init; }
}
