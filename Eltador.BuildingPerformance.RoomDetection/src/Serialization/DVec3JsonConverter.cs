/*
 * Maps a GlmSharp three-component double vector to a JSON array [x, y, z] and back. The position
 * of an element alone selects its component.
 */
using System;
using GlmSharp;
using Eltador.Integration.Extensions;
using System.Text.Json;
using System.Text.Json.Serialization;
namespace Eltador.BuildingPerformance.RoomDetection.Serialization;
public class DVec3JsonConverter : JsonConverter<dvec3>
{
    public override dvec3 Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
    {
        // x, y and z are read into locals one after another, so the order they are taken in is
        // explicit and matches Write.
        reader.ReadStartArray();
        var x = reader.ReadDouble();
        var y = reader.ReadDouble();
        var z = reader.ReadDouble();
        return new dvec3(x, y, z);
    }

    /// <summary>
    /// For example, dvec3(0.25, 0, -3) is written as [0.25,0,-3]. A NaN or infinite component makes
    /// the writer throw.
    /// </summary>
    public override void Write(Utf8JsonWriter writer, dvec3 value, JsonSerializerOptions options)
    {
        writer.WriteStartArray();
        writer.WriteNumberValue(value.x);
        writer.WriteNumberValue(value.y);
        writer.WriteNumberValue(value.z);
        writer.WriteEndArray();
    }
}
