/*
 * Converts GlmSharp's 4x4 double matrix to and from a flat JSON array of sixteen numbers for
 * System.Text.Json, with Write emitting fields m00 through m33 and Read feeding sixteen
 * consecutive reads into the dmat4 constructor in that same order, so a written matrix reads back
 * field for field.
 */
using System;
using System.Text.Json;
using System.Text.Json.Serialization;
using Eltador.Integration.Extensions;
using GlmSharp;

namespace Eltador.BuildingPerformance.RoomDetection.Serialization
{
    public class DMat4JsonConverter : JsonConverter<dmat4>
    {
        public override dmat4 Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
        {
            reader.ReadStartArray();
            // Arguments evaluate left to right, so the first number becomes m00, the fifth m10 and
            // the last m33.
            return new dmat4(
                reader.ReadDouble(), reader.ReadDouble(), reader.ReadDouble(), reader.ReadDouble(),
                reader.ReadDouble(), reader.ReadDouble(), reader.ReadDouble(), reader.ReadDouble(),
                reader.ReadDouble(), reader.ReadDouble(), reader.ReadDouble(), reader.ReadDouble(),
                reader.ReadDouble(), reader.ReadDouble(), reader.ReadDouble(), reader.ReadDouble());
        }

        public override void Write(Utf8JsonWriter writer, dmat4 value, JsonSerializerOptions options)
        {
            // No field names are written, so each value's position in the array is all that
            // identifies it.
            writer.WriteStartArray();
            // This order must match the constructor order in Read; swapping any two lines would
            // scramble matrices when they are read back.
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
}
