/*
 * Converts a GlmSharp 3x3 int matrix to and from a flat JSON array of nine integers. Both
 * directions use the order m00, m01, m02, m10, m11, m12, m20, m21, m22, so m12 is element 5
 * counting from zero.
 */
using System;
using GlmSharp;
using Eltador.Integration.Extensions;
using System.Text.Json;
using System.Text.Json.Serialization;
namespace Eltador.BuildingPerformance.RoomDetection.Serialization;
public class IMat3JsonConverter : JsonConverter<imat3>
{
    public override imat3 Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
    {
        reader.ReadStartArray();
        // Argument expressions run left to right in the order written, giving each ReadInt32 call
        // the next element for the field named beside it.
        return new imat3(
            m00: reader.ReadInt32(),
            m01: reader.ReadInt32(),
            m02: reader.ReadInt32(),
            m10: reader.ReadInt32(),
            m11: reader.ReadInt32(),
            m12: reader.ReadInt32(),
            m20: reader.ReadInt32(),
            m21: reader.ReadInt32(),
            m22: reader.ReadInt32()
        );
    }

    /// <summary>
    /// The int overload of WriteNumberValue writes each field as a whole number with no fraction.
    /// </summary>
    public override void Write(Utf8JsonWriter writer, imat3 value, JsonSerializerOptions options)
    {
        writer.WriteStartArray();
        writer.WriteNumberValue(value.m00);
        writer.WriteNumberValue(value.m01);
        writer.WriteNumberValue(value.m02);
        writer.WriteNumberValue(value.m10);
        writer.WriteNumberValue(value.m11);
        writer.WriteNumberValue(value.m12);
        writer.WriteNumberValue(value.m20);
        writer.WriteNumberValue(value.m21);
        writer.WriteNumberValue(value.m22);
        writer.WriteEndArray();
    }
}
