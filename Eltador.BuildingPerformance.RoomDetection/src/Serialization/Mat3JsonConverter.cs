/*
 * Converts a GlmSharp 3x3 float matrix to and from a flat JSON array of nine numbers, ordered m00,
 * m01, m02, m10 through m22 in both Read and Write. A matrix with 2 on its diagonal and 0
 * elsewhere is written as [2,0,0,0,2,0,0,0,2].
 */
using System;
using GlmSharp;
using Eltador.Integration.Extensions;
using System.Text.Json;
using System.Text.Json.Serialization;
namespace Eltador.BuildingPerformance.RoomDetection.Serialization;
public class Mat3JsonConverter : JsonConverter<mat3>
{
    public override mat3 Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
    {
        reader.ReadStartArray();
        // Arguments are evaluated in written order, so each ReadSingle call fills the field named
        // beside it from the next element.
        return new mat3(
            m00: reader.ReadSingle(),
            m01: reader.ReadSingle(),
            m02: reader.ReadSingle(),
            m10: reader.ReadSingle(),
            m11: reader.ReadSingle(),
            m12: reader.ReadSingle(),
            m20: reader.ReadSingle(),
            m21: reader.ReadSingle(),
            m22: reader.ReadSingle()
        );
    }

    /// <summary>
    /// Fields go through the float overload of WriteNumberValue. NaN or an infinite value makes the
    /// writer throw.
    /// </summary>
    public override void Write(Utf8JsonWriter writer, mat3 value, JsonSerializerOptions options)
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
