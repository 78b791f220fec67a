/*
 * Maps a GlmSharp three-component float vector to a JSON array [x, y, z] and back. Read takes the
 * elements in the order Write emits them.
 */
using System;
using GlmSharp;
using Eltador.Integration.Extensions;
using System.Text.Json;
using System.Text.Json.Serialization;
namespace Eltador.BuildingPerformance.RoomDetection.Serialization;
public class Vec3JsonConverter : JsonConverter<vec3>
{
    public override vec3 Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
    {
        // The third element read becomes z.
        reader.ReadStartArray();
        var x = reader.ReadSingle();
        var y = reader.ReadSingle();
        var z = reader.ReadSingle();
        return new vec3(x, y, z);
    }

    /// <summary>
    /// vec3(1, 2.5, -1) is written as [1,2.5,-1]. Non-finite components make Utf8JsonWriter throw.
    /// </summary>
    public override void Write(Utf8JsonWriter writer, vec3 value, JsonSerializerOptions options)
    {
        writer.WriteStartArray();
        writer.WriteNumberValue(value.x);
        writer.WriteNumberValue(value.y);
        writer.WriteNumberValue(value.z);
        writer.WriteEndArray();
    }
}
