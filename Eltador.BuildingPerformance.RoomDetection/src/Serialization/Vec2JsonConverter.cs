/*
 * Maps a GlmSharp two-component float vector to a JSON array [x, y] and back, so vec2(0.5, 2) is
 * written as [0.5,2].
 */
using System;
using GlmSharp;
using Eltador.Integration.Extensions;
using System.Text.Json;
using System.Text.Json.Serialization;
namespace Eltador.BuildingPerformance.RoomDetection.Serialization;
public class Vec2JsonConverter : JsonConverter<vec2>
{
    public override vec2 Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
    {
        reader.ReadStartArray();
        var x = reader.ReadSingle();
        var y = reader.ReadSingle();
        return new vec2(x, y);
    }

    /// <summary>
    /// Components are written with the float overload, and a NaN or infinite component makes the
    /// writer throw.
    /// </summary>
    public override void Write(Utf8JsonWriter writer, vec2 value, JsonSerializerOptions options)
    {
        writer.WriteStartArray();
        writer.WriteNumberValue(value.x);
        writer.WriteNumberValue(value.y);
        writer.WriteEndArray();
    }
}
