/*
 * Converts a GlmSharp 3x3 double matrix to and from a flat JSON array of nine numbers, ordered
 * m00, m01, m02, m10 through m22 in both directions. An identity matrix is written as
 * [1,0,0,0,1,0,0,0,1].
 */
using System;
using GlmSharp;
using Eltador.Integration.Extensions;
using System.Text.Json;
using System.Text.Json.Serialization;
namespace Eltador.BuildingPerformance.RoomDetection.Serialization;
public class DMat3JsonConverter : JsonConverter<dmat3>
{
    public override dmat3 Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
    {
        reader.ReadStartArray();
        // Arguments are evaluated in written order, so the nine ReadDouble calls fill the fields
        // in the same sequence that Write uses. Keep the two lists aligned.
        return new dmat3(
            m00: reader.ReadDouble(),
            m01: reader.ReadDouble(),
            m02: reader.ReadDouble(),
            m10: reader.ReadDouble(),
            m11: reader.ReadDouble(),
            m12: reader.ReadDouble(),
            m20: reader.ReadDouble(),
            m21: reader.ReadDouble(),
            m22: reader.ReadDouble()
        );
    }

    /// <summary>
    /// Each field goes through the double overload of WriteNumberValue. NaN or an infinite entry
    /// makes Utf8JsonWriter throw, since JSON numbers cannot hold them.
    /// </summary>
    public override void Write(Utf8JsonWriter writer, dmat3 value, JsonSerializerOptions options)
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
