/*
 * Converts a GlmSharp 3x3 boolean matrix to and from a flat JSON array of nine booleans. Write
 * emits the fields in the order m00, m01, m02, m10 through m22, and Read takes them in that same
 * order. The two methods must stay in step for a written matrix to read back unchanged.
 */
using System;
using GlmSharp;
using Eltador.Integration.Extensions;
using System.Text.Json;
using System.Text.Json.Serialization;
namespace Eltador.BuildingPerformance.RoomDetection.Serialization;
public class BMat3JsonConverter : JsonConverter<bmat3>
{
    public override bmat3 Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
    {
        reader.ReadStartArray();
        // Named arguments are still evaluated left to right as written, so each ReadBoolean call
        // takes the next array element. Swapping two lines here swaps those fields.
        return new bmat3(
            m00: reader.ReadBoolean(),
            m01: reader.ReadBoolean(),
            m02: reader.ReadBoolean(),
            m10: reader.ReadBoolean(),
            m11: reader.ReadBoolean(),
            m12: reader.ReadBoolean(),
            m20: reader.ReadBoolean(),
            m21: reader.ReadBoolean(),
            m22: reader.ReadBoolean()
        );
    }

    public override void Write(Utf8JsonWriter writer, bmat3 value, JsonSerializerOptions options)
    {
        writer.WriteStartArray();
        writer.WriteBooleanValue(value.m00);
        writer.WriteBooleanValue(value.m01);
        writer.WriteBooleanValue(value.m02);
        writer.WriteBooleanValue(value.m10);
        writer.WriteBooleanValue(value.m11);
        writer.WriteBooleanValue(value.m12);
        writer.WriteBooleanValue(value.m20);
        writer.WriteBooleanValue(value.m21);
        writer.WriteBooleanValue(value.m22);
        writer.WriteEndArray();
    }
}
