/*
 * The last account event and its time. StringEnumConverter maps the event by its name.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using Eltador.Accounts;

namespace Eltador.Accounts.Ula.Dto;

public class AccountEventResponse
{
	[JsonConverter(typeof(StringEnumConverter))]
	public AccountEvent? Event { get; init; }

	public DateTime? Time { get; init; }
}
