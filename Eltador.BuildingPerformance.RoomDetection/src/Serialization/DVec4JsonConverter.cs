/*
 * Maps a GlmSharp four-component double vector to a JSON array [x, y, z, w] and back, with Read
 * and Write using the same component order.
 */
using System;
using GlmSharp;
using Eltador.Integration.Extensions;
using System.Text.Json;
using System.Text.Json.Serialization;
namespace Eltador.BuildingPerformance.RoomDetection.Serialization;
public class DVec4JsonConverter : JsonConverter<dvec4>
{
    public override dvec4 Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
    {
        // The fourth element read becomes w, so an array written by Write reads back to the same
        // vector.
        reader.ReadStartArray();
        var x = reader.ReadDouble();
        var y = reader.ReadDouble();
        var z = reader.ReadDouble();
        var w = reader.ReadDouble();
        return new dvec4(x, y, z, w);
    }

    /// <summary>
    /// dvec4(1, 2, 3, 1) is written as [1,2,3,1]. Non-finite components cause Utf8JsonWriter to
    /// throw.
    /// </summary>
    public override void Write(Utf8JsonWriter writer, dvec4 value, JsonSerializerOptions options)
    {
        writer.WriteStartArray();
        writer.WriteNumberValue(value.x);
        writer.WriteNumberValue(value.y);
        writer.WriteNumberValue(value.z);
        writer.WriteNumberValue(value.w);
        writer.WriteEndArray();
    }
}
