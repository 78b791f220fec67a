/*
 * Maps a GlmSharp two-component double vector to a JSON array [x, y] and back, so dvec2(1.5, -2)
 * is written as [1.5,-2].
 */
using System;
using GlmSharp;
using Eltador.Integration.Extensions;
using System.Text.Json;
using System.Text.Json.Serialization;
namespace Eltador.BuildingPerformance.RoomDetection.Serialization;
public class DVec2JsonConverter : JsonConverter<dvec2>
{
    public override dvec2 Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
    {
        reader.ReadStartArray();
        var x = reader.ReadDouble();
        var y = reader.ReadDouble();
        return new dvec2(x, y);
    }

    /// <summary>
    /// Utf8JsonWriter rejects NaN and infinite components with an exception, because JSON numbers
    /// cannot represent them.
    /// </summary>
    public override void Write(Utf8JsonWriter writer, dvec2 value, JsonSerializerOptions options)
    {
        writer.WriteStartArray();
        writer.WriteNumberValue(value.x);
        writer.WriteNumberValue(value.y);
        writer.WriteEndArray();
    }
}
