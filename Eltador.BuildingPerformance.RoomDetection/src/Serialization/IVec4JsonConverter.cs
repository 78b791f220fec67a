/*
 * Maps a GlmSharp four-component int vector to a JSON array [x, y, z, w] and back. The position of
 * an element alone decides its component.
 */
using System;
using GlmSharp;
using Eltador.Integration.Extensions;
using System.Text.Json;
using System.Text.Json.Serialization;
namespace Eltador.BuildingPerformance.RoomDetection.Serialization;
public class IVec4JsonConverter : JsonConverter<ivec4>
{
    public override ivec4 Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
    {
        // Locals are read one after another, which fixes the order they are taken in as x, y, z,
        // w.
        reader.ReadStartArray();
        var x = reader.ReadInt32();
        var y = reader.ReadInt32();
        var z = reader.ReadInt32();
        var w = reader.ReadInt32();
        return new ivec4(x, y, z, w);
    }

    /// <summary>
    /// ivec4(0, 1, 2, 3) is written as [0,1,2,3].
    /// </summary>
    public override void Write(Utf8JsonWriter writer, ivec4 value, JsonSerializerOptions options)
    {
        writer.WriteStartArray();
        writer.WriteNumberValue(value.x);
        writer.WriteNumberValue(value.y);
        writer.WriteNumberValue(value.z);
        writer.WriteNumberValue(value.w);
        writer.WriteEndArray();
    }
}
