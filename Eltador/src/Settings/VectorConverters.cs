/*
 * Converts GlmSharp double vectors and quaternions to and from JSON number arrays. The shared base
 * reads every number up to the closing bracket and hands the array to the subclass's CreateT,
 * which picks components by position. Writing emits the components in enumeration order.
 */
using System.Text.Json.Serialization;
using System.Text.Json;
using GlmSharp;

namespace Eltador.Settings
{
    // Custom converter for GlmSharp.dvec3
    public sealed class DVec3Converter : DoubleArrayConverter<dvec3>
    {
        protected override dvec3 CreateT(double[] values)
        {
            // Indexes fixed positions, so an array like [1, 2] throws IndexOutOfRangeException and
            // elements past the third are ignored.
            return new dvec3(values[0], values[1], values[2]);
        }
    }

    // Custom converter for GlmSharp.dvec4
    public sealed class DVec4Converter : DoubleArrayConverter<dvec4>
    {
        protected override dvec4 CreateT(double[] values)
        {
            return new dvec4(values[0], values[1], values[2], values[3]);
        }
    }

    // Custom converter for GlmSharp.dquat
    public sealed class DQuatConverter : DoubleArrayConverter<dquat>
    {
        protected override dquat CreateT(double[] values)
        {
            return new dquat(values[0], values[1], values[2], values[3]);
        }
    }

    public abstract class DoubleArrayConverter<T> : JsonConverter<T>
        where T : struct, IEnumerable<double>
    {
        protected abstract T CreateT(double[] values);

        // Deserialization logic
        public override T Read(
            ref Utf8JsonReader reader,
            Type typeToConvert,
            JsonSerializerOptions options)
        {
            // Any token other than an opening bracket throws JsonException.
            if (reader.TokenType == JsonTokenType.StartArray)
            {
                List<double> values = new List<double>();

                while (reader.Read() && reader.TokenType != JsonTokenType.EndArray)
                {
                    values.Add(reader.GetDouble());
                }

                return CreateT(values.ToArray());
            }
            throw new JsonException("Expected an array.");
        }

        // Serialization logic
        public override void Write(
            Utf8JsonWriter writer,
            T value,
            JsonSerializerOptions options)
        {
            writer.WriteStartArray();
            // Round-tripping relies on this enumeration order matching the argument order that the
            // CreateT overrides use.
            foreach (double val in value)
            {
                writer.WriteNumberValue(val);
            }
            writer.WriteEndArray();
        }
    }
}
