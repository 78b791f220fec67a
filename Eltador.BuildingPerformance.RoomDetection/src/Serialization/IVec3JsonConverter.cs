/*
 * Maps a GlmSharp three-component int vector to a JSON array [x, y, z] and back, with both methods
 * using that component order.
 */
using System;
using GlmSharp;
using Eltador.Integration.Extensions;
using System.Text.Json;
using System.Text.Json.Serialization;
namespace Eltador.BuildingPerformance.RoomDetection.Serialization;
public class IVec3JsonConverter : JsonConverter<ivec3>
{
    public override ivec3 Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
    {
        // Each ReadInt32 call takes the next array element, so the third becomes z.
        reader.ReadStartArray();
        var x = reader.ReadInt32();
        var y = reader.ReadInt32();
        var z = reader.ReadInt32();
        return new ivec3(x, y, z);
    }

    /// <summary>
    /// ivec3(1, 0, 7) is written as [1,0,7].
    /// </summary>
    public override void Write(Utf8JsonWriter writer, ivec3 value, JsonSerializerOptions options)
    {
        writer.WriteStartArray();
        writer.WriteNumberValue(value.x);
        writer.WriteNumberValue(value.y);
        writer.WriteNumberValue(value.z);
        writer.WriteEndArray();
    }
}
