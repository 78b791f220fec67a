/*
 * Converts a GlmSharp 4x4 float matrix to and from a flat JSON array of sixteen numbers, with the
 * first index changing slowest: m00 to m03, m10 to m13, m20 to m23, m30 to m33. Read and Write
 * share this order, so m23 is element 11 counting from zero in both directions.
 */
using System;
using GlmSharp;
using Eltador.Integration.Extensions;
using System.Text.Json;
using System.Text.Json.Serialization;
namespace Eltador.BuildingPerformance.RoomDetection.Serialization;
public class Mat4JsonConverter : JsonConverter<mat4>
{
    public override mat4 Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
    {
        reader.ReadStartArray();
        // Named arguments run left to right as written, so moving one of these lines would move a
        // value between fields without any error.
        return new mat4(
            m00: reader.ReadSingle(),
            m01: reader.ReadSingle(),
            m02: reader.ReadSingle(),
            m03: reader.ReadSingle(),
            m10: reader.ReadSingle(),
            m11: reader.ReadSingle(),
            m12: reader.ReadSingle(),
            m13: reader.ReadSingle(),
            m20: reader.ReadSingle(),
            m21: reader.ReadSingle(),
            m22: reader.ReadSingle(),
            m23: reader.ReadSingle(),
            m30: reader.ReadSingle(),
            m31: reader.ReadSingle(),
            m32: reader.ReadSingle(),
            m33: reader.ReadSingle()
        );
    }

    /// <summary>
    /// Every field uses the float overload of WriteNumberValue. A NaN or infinite entry makes
    /// Utf8JsonWriter throw.
    /// </summary>
    public override void Write(Utf8JsonWriter writer, mat4 value, JsonSerializerOptions options)
    {
        writer.WriteStartArray();
        writer.WriteNumberValue(value.m00);
        writer.WriteNumberValue(value.m01);
        writer.WriteNumberValue(value.m02);
        writer.WriteNumberValue(value.m03);
        writer.WriteNumberValue(value.m10);
        writer.WriteNumberValue(value.m11);
        writer.WriteNumberValue(value.m12);
        writer.WriteNumberValue(value.m13);
        writer.WriteNumberValue(value.m20);
        writer.WriteNumberValue(value.m21);
        writer.WriteNumberValue(value.m22);
        writer.WriteNumberValue(value.m23);
        writer.WriteNumberValue(value.m30);
        writer.WriteNumberValue(value.m31);
        writer.WriteNumberValue(value.m32);
        writer.WriteNumberValue(value.m33);
        writer.WriteEndArray();
    }
}
