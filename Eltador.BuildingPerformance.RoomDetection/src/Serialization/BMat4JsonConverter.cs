/*
 * Converts a GlmSharp 4x4 boolean matrix to and from a flat JSON array of sixteen booleans. Both
 * methods walk the fields with the first index changing slowest: m00, m01, m02, m03, m10 and on to
 * m33. An identity matrix therefore starts true, false, false, false, false, true. Read depends on
 * Write keeping this exact order.
 */
using System;
using GlmSharp;
using Eltador.Integration.Extensions;
using System.Text.Json;
using System.Text.Json.Serialization;
namespace Eltador.BuildingPerformance.RoomDetection.Serialization;
public class BMat4JsonConverter : JsonConverter<bmat4>
{
    public override bmat4 Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
    {
        reader.ReadStartArray();
        // C# evaluates arguments in the order they appear, named or not. The sixteen ReadBoolean
        // calls therefore put consecutive array elements into the field named beside each.
        return new bmat4(
            m00: reader.ReadBoolean(),
            m01: reader.ReadBoolean(),
            m02: reader.ReadBoolean(),
            m03: reader.ReadBoolean(),
            m10: reader.ReadBoolean(),
            m11: reader.ReadBoolean(),
            m12: reader.ReadBoolean(),
            m13: reader.ReadBoolean(),
            m20: reader.ReadBoolean(),
            m21: reader.ReadBoolean(),
            m22: reader.ReadBoolean(),
            m23: reader.ReadBoolean(),
            m30: reader.ReadBoolean(),
            m31: reader.ReadBoolean(),
            m32: reader.ReadBoolean(),
            m33: reader.ReadBoolean()
        );
    }

    public override void Write(Utf8JsonWriter writer, bmat4 value, JsonSerializerOptions options)
    {
        // Rows are not nested arrays, so the position of an element alone decides its field; m13,
        // for example, is element 7 counting from zero.
        writer.WriteStartArray();
        writer.WriteBooleanValue(value.m00);
        writer.WriteBooleanValue(value.m01);
        writer.WriteBooleanValue(value.m02);
        writer.WriteBooleanValue(value.m03);
        writer.WriteBooleanValue(value.m10);
        writer.WriteBooleanValue(value.m11);
        writer.WriteBooleanValue(value.m12);
        writer.WriteBooleanValue(value.m13);
        writer.WriteBooleanValue(value.m20);
        writer.WriteBooleanValue(value.m21);
        writer.WriteBooleanValue(value.m22);
        writer.WriteBooleanValue(value.m23);
        writer.WriteBooleanValue(value.m30);
        writer.WriteBooleanValue(value.m31);
        writer.WriteBooleanValue(value.m32);
        writer.WriteBooleanValue(value.m33);
        writer.WriteEndArray();
    }
}
