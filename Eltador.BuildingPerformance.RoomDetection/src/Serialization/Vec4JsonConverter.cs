/*
 * Maps a GlmSharp four-component float vector to a JSON array [x, y, z, w] and back. The position
 * of an element alone selects its component.
 */
using System;
using GlmSharp;
using Eltador.Integration.Extensions;
using System.Text.Json;
using System.Text.Json.Serialization;
namespace Eltador.BuildingPerformance.RoomDetection.Serialization;
public class Vec4JsonConverter : JsonConverter<vec4>
{
    public override vec4 Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
    {
        // Locals are filled one after another, which fixes the order they are taken in as x, y, z,
        // w.
        reader.ReadStartArray();
        var x = reader.ReadSingle();
        var y = reader.ReadSingle();
        var z = reader.ReadSingle();
        var w = reader.ReadSingle();
        return new vec4(x, y, z, w);
    }

    /// <summary>
    /// vec4(0, 0, 1, 1) is written as [0,0,1,1]. A NaN or infinite component makes the writer
    /// throw.
    /// </summary>
    public override void Write(Utf8JsonWriter writer, vec4 value, JsonSerializerOptions options)
    {
        writer.WriteStartArray();
        writer.WriteNumberValue(value.x);
        writer.WriteNumberValue(value.y);
        writer.WriteNumberValue(value.z);
        writer.WriteNumberValue(value.w);
        writer.WriteEndArray();
    }
}
