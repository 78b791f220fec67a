/*
 * Maps a GlmSharp three-component boolean vector to a JSON array of its x, y and z values and
 * back, so bvec3(true, false, true) is written as [true,false,true].
 */
using System;
using GlmSharp;
using Eltador.Integration.Extensions;
using System.Text.Json;
using System.Text.Json.Serialization;
namespace Eltador.BuildingPerformance.RoomDetection.Serialization;
public class BVec3JsonConverter : JsonConverter<bvec3>
{
    public override bvec3 Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
    {
        // Elements are read by position into x, y and z in turn, matching the order Write emits.
        reader.ReadStartArray();
        var x = reader.ReadBoolean();
        var y = reader.ReadBoolean();
        var z = reader.ReadBoolean();
        return new bvec3(x, y, z);
    }

    public override void Write(Utf8JsonWriter writer, bvec3 value, JsonSerializerOptions options)
    {
        writer.WriteStartArray();
        writer.WriteBooleanValue(value.x);
        writer.WriteBooleanValue(value.y);
        writer.WriteBooleanValue(value.z);
        writer.WriteEndArray();
    }
}
