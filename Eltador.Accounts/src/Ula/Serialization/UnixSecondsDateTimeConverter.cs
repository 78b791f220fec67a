/*
 * Converts between JSON integer Unix seconds and DateTime.
 */
using System.Text.Json;
using System.Text.Json.Serialization;

namespace Eltador.Accounts.Ula.Serialization;

public class UnixSecondsDateTimeConverter : JsonConverter<DateTime>
{
	public override DateTime Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
	{
		// The result has Kind Utc; for example, 86400 reads as one day after the Unix epoch.
		return DateTimeOffset.FromUnixTimeSeconds(reader.GetInt64()).UtcDateTime;
	}

	public override void Write(Utf8JsonWriter writer, DateTime value, JsonSerializerOptions options)
	{
		// Unspecified values are taken as local time here, while Read returns Utc.
		var unixSeconds = new DateTimeOffset(value).ToUnixTimeSeconds();
		writer.WriteNumberValue(unixSeconds);
	}
}
