/*
 * Converts a GlmSharp boolean two-vector to and from a JSON array of two booleans, x then y; Read
 * steps into the array and reads both values with reader extension methods from
 * Eltador.Integration.Extensions.
 */
using System.Text.Json;
using System.Text.Json.Serialization;
using Eltador.Integration.Extensions;
using GlmSharp;

namespace Eltador.BuildingPerformance.RoomDetection.Serialization;

public class BVec2JsonConverter : JsonConverter<bvec2>
{
	public override bvec2 Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
	{
		reader.ReadStartArray();
		return new bvec2(
			reader.ReadBoolean(),
			reader.ReadBoolean()
		);
	}

	public override void Write(Utf8JsonWriter writer, bvec2 value, JsonSerializerOptions options)
	{
		writer.WriteStartArray();
		writer.WriteBooleanValue(value.x);
		writer.WriteBooleanValue(value.y);
		writer.WriteEndArray();
	}
}
