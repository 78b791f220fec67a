/*
 * Converts a GlmSharp 4x4 int matrix to and from a flat JSON array of sixteen integers, with the
 * first index changing slowest: m00 to m03, then m10 to m13, and so on to m33. Read and Write
 * share this order, which is the only link between array positions and fields.
 */
using System;
using GlmSharp;
using Eltador.Integration.Extensions;
using System.Text.Json;
using System.Text.Json.Serialization;
namespace Eltador.BuildingPerformance.RoomDetection.Serialization;
public class IMat4JsonConverter : JsonConverter<imat4>
{
    public override imat4 Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
    {
        reader.ReadStartArray();
        // Named arguments are evaluated in the order they appear. Reordering these lines would
        // therefore silently move values between fields rather than fail.
        return new imat4(
            m00: reader.ReadInt32(),
            m01: reader.ReadInt32(),
            m02: reader.ReadInt32(),
            m03: reader.ReadInt32(),
            m10: reader.ReadInt32(),
            m11: reader.ReadInt32(),
            m12: reader.ReadInt32(),
            m13: reader.ReadInt32(),
            m20: reader.ReadInt32(),
            m21: reader.ReadInt32(),
            m22: reader.ReadInt32(),
            m23: reader.ReadInt32(),
            m30: reader.ReadInt32(),
            m31: reader.ReadInt32(),
            m32: reader.ReadInt32(),
            m33: reader.ReadInt32()
        );
    }

    /// <summary>
    /// An identity matrix is written as [1,0,0,0,0,1,0,0,0,0,1,0,0,0,0,1], and field m30 lands at
    /// element 12.
    /// </summary>
    public override void Write(Utf8JsonWriter writer, imat4 value, JsonSerializerOptions options)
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
