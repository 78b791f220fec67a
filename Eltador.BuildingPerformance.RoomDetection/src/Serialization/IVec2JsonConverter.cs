/*
 * Maps a GlmSharp two-component int vector to a JSON array [x, y] and back, so ivec2(3, -4) is
 * written as [3,-4].
 */
using System;
using GlmSharp;
using Eltador.Integration.Extensions;
using System.Text.Json;
using System.Text.Json.Serialization;
namespace Eltador.BuildingPerformance.RoomDetection.Serialization;
public class IVec2JsonConverter : JsonConverter<ivec2>
{
    public override ivec2 Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
    {
        // The first element read becomes x and the second becomes y, matching the order Write
        // emits.
        reader.ReadStartArray();
        var x = reader.ReadInt32();
        var y = reader.ReadInt32();
        return new ivec2(x, y);
    }

    public override void Write(Utf8JsonWriter writer, ivec2 value, JsonSerializerOptions options)
    {
        writer.WriteStartArray();
        writer.WriteNumberValue(value.x);
        writer.WriteNumberValue(value.y);
        writer.WriteEndArray();
    }
}
