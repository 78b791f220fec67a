using System.Text.Json.Serialization;

namespace Eltador.Accounts.Ula.Dto;

public class AccountDetailsResponse
{
	public required string Uuid { get; init; }

	public required string Email { get; init; }

	public string? FirstName { get; init; }

	public string? LastName { get; init; }

	/// <summary>
	/// Defaults to true when the response does not set it; only this assembly can change it
	/// afterwards. JsonInclude lets the deserializer use the internal setter.
	/// </summary>
	[JsonInclude]
	public bool Active { get; internal set; } = true;
}
