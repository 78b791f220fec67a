/*
 * Active account and its access token; the expiry arrives as Unix seconds and becomes a UTC
 * DateTime.
 */
using System.Text.Json.Serialization;
using Eltador.Accounts.Ula.Serialization;

namespace Eltador.Accounts.Ula.Dto;

public class ActiveAccountResponse
{
	public required string AccessToken { get; init; }

	[JsonConverter(typeof(UnixSecondsDateTimeConverter))]
	public DateTime AccessTokenExpiry { get; init; }

	public required AccountDetailsResponse AccountDetails { get; init; }
}
