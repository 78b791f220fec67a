/*
 * Maps a GlmSharp four-component boolean vector to a JSON array [x, y, z, w] and back. The
 * component order is the only thing tying an element to its field.
 */
using System;
using GlmSharp;
using Eltador.Integration.Extensions;
using System.Text.Json;
using System.Text.Json.Serialization;
namespace Eltador.BuildingPerformance.RoomDetection.Serialization;
public class BVec4JsonConverter : JsonConverter<bvec4>
{
    public override bvec4 Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
    {
        // Each ReadBoolean call takes the next element, so the fourth value becomes w.
        reader.ReadStartArray();
        var x = reader.ReadBoolean();
        var y = reader.ReadBoolean();
        var z = reader.ReadBoolean();
        var w = reader.ReadBoolean();
        return new bvec4(x, y, z, w);
    }

    /// <summary>
    /// A vector of (false, false, true, true) is written as [false,false,true,true].
    /// </summary>
    public override void Write(Utf8JsonWriter writer, bvec4 value, JsonSerializerOptions options)
    {
        writer.WriteStartArray();
        writer.WriteBooleanValue(value.x);
        writer.WriteBooleanValue(value.y);
        writer.WriteBooleanValue(value.z);
        writer.WriteBooleanValue(value.w);
        writer.WriteEndArray();
    }
}
