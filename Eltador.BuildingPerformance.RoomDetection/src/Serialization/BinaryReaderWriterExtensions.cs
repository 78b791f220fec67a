/*
 * Extension methods define a binary wire format for exported model content and small value types,
 * and each Read method consumes exactly the bytes its matching Write produced. Content takes one
 * of three forms, chosen by a leading integer tag: null, a per-face binary layout of blittable
 * arrays, or a JSON string. The JSON form uses a shared serializer whose converters gzip byte
 * arrays and flatten matrices and quaternions into number arrays. JSON read back is checked so
 * that every $type name resolves to a type in the content model's assembly before any objects are
 * built. Arrays, matrices and GUIDs are moved as raw bytes by viewing them as byte spans.
 */
using System.Buffers.Binary;
using System.IO.Compression;
using Eltador.Cad.ExportedWorld;
using Eltador.Cad.FlatWorld;
using Eltador.Core;
using Eltador.Serialization.BinaryDef;
using GlmSharp;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;

namespace Eltador.BuildingPerformance.RoomDetection.Serialization
{
    public static class BinaryReaderWriterExtensions
    {
        /// <summary>
        /// Stores a byte array as an object holding its original length and its gzip-compressed
        /// bytes in base64. On reading, the stored length lets the converter allocate and read
        /// exactly that many bytes.
        /// </summary>
        private class ByteArrayConverter : JsonConverter<byte[]>
        {
            private class CompressedByteArray
            {
                public int UncompressedLength { get; init; }
                public required string CompressedData { get; init; }
            }
            
            public override void WriteJson(JsonWriter writer, byte[] value, JsonSerializer serializer)
            {
                using var outputStream = new MemoryStream();
                // The GZip stream leaves the memory stream open and is disposed in its own block
                // first, because disposal flushes the last compressed data; reading the memory
                // stream any earlier would give truncated output.
                using (var zip = new GZipStream(outputStream, CompressionMode.Compress, true))
                {
                    zip.Write(value, 0, value.Length);
                }

                // GetBuffer returns the whole internal buffer, which can be longer than what was
                // written, so only the first Length bytes are encoded.
                var data = new CompressedByteArray
                {
                    UncompressedLength = value.Length,
                    CompressedData = Convert.ToBase64String(outputStream.GetBuffer(), 0, (int)outputStream.Length)
                };

                serializer.Serialize(writer, data, typeof(CompressedByteArray));
            }

            public override byte[]? ReadJson(JsonReader reader, Type objectType, byte[]? existingValue,
                bool hasExistingValue, JsonSerializer serializer)
            {
                var data = serializer.Deserialize<CompressedByteArray>(reader);

                // A JSON null token deserializes to null, and the result is a null array rather
                // than an empty one.
                if (data == null)
                {
                    return null;
                }
                
                // A zero length returns an empty array without decoding or decompressing the
                // stored data.
                if (data.UncompressedLength == 0)
                {
                    return Array.Empty<byte>();
                }
                
                using var inputStream = new MemoryStream(Convert.FromBase64String(data.CompressedData), false);
                using var zip = new GZipStream(inputStream, CompressionMode.Decompress);
                // The stored length, not the end of the compressed stream, decides the size of the
                // result.
                return zip.ReadBytesExact(data.UncompressedLength);
            }
        }
            
        /// <summary>
        /// Writes the matrix as one flat JSON array of its entries in enumeration order. Reading
        /// passes the first nine numbers to the constructor in the same sequence, so those two
        /// orders have to agree for a value to round-trip.
        /// </summary>
        private class Dmat3Converter : JsonConverter<dmat3>
        {
            public override void WriteJson(JsonWriter writer, dmat3 value, JsonSerializer serializer)
            {
                writer.WriteStartArray();
                foreach (var entry in value)
                {
                    writer.WriteValue(entry);
                }
                writer.WriteEndArray();
            }

            public override dmat3 ReadJson(JsonReader reader, Type objectType, dmat3 existingValue, bool hasExistingValue, JsonSerializer serializer)
            {
                var arr = JArray.Load(reader);
                
                var vals = Enumerable.Range(0, 9)
                    .Select(i => (double)arr[i])
                    .ToArray();
                    
                return new dmat3(
                    vals[0], vals[1], vals[2],
                    vals[3], vals[4], vals[5],
                    vals[6], vals[7], vals[8]);
            }
        }

        /// <summary>
        /// Uses the same flat-array scheme as the matrix converter, here with four values passed to
        /// the quaternion constructor.
        /// </summary>
        private class DquatConverter : JsonConverter<dquat>
        {
            public override void WriteJson(JsonWriter writer, dquat value, JsonSerializer serializer)
            {
                writer.WriteStartArray();
                foreach (var entry in value)
                {
                    writer.WriteValue(entry);
                }
                writer.WriteEndArray();
            }

            public override dquat ReadJson(JsonReader reader, Type objectType, dquat existingValue, bool hasExistingValue, JsonSerializer serializer)
            {
                var arr = JArray.Load(reader);
                
                var vals = Enumerable.Range(0, 4)
                    .Select(i => (double)arr[i])
                    .ToArray();
                    
                return new dquat(vals[0], vals[1], vals[2], vals[3]);
            }
        }

        /// <summary>
        /// TypeNameHandling.Auto adds a $type property wherever the runtime type differs from the
        /// declared type, which is how a concrete ExportedModelContent subtype survives the JSON
        /// path. ReadContent validates these names before it builds any objects.
        /// </summary>
        private static readonly JsonSerializer JsonSerializer = new()
        {
            TypeNameHandling = TypeNameHandling.Auto,
            Converters =
            {
                new ByteArrayConverter(),
                new Dmat3Converter(),
                new DquatConverter(),
            }
        };
        
        /// <summary>
        /// Writes an int BinaryGeometryType tag first, then the body for that tag.
        /// materialIdSerializer turns each face's ExportId materials into integer ids, and
        /// ReadContent takes a function for the reverse mapping.
        /// </summary>
        public static void Write(this BinaryWriter writer, ExportedModelContent? content,
            Func<ExportId, FlatWorldMaterialId> materialIdSerializer)
        {
            switch (content)
            {
                case null:
                    writer.Write((int)BinaryGeometryType.Null);
                    return;
                // ExportedGeometry is matched before the default case and takes the compact binary
                // layout. The per-face field order below must match the reads in ReadContent
                // exactly.
                case ExportedGeometry geometry:
                    writer.Write((int)BinaryGeometryType.Normal);
                    writer.Write((int)geometry.BillboardConfiguration);
                    writer.Write(geometry.Faces.Length);
                    foreach (var face in geometry.Faces)
                    {
                        // Each array goes out as its element count, or -1 when null, followed by
                        // its raw bytes.
                        WriteBlittable(writer, face.TriangleIndices);
                        WriteBlittable(writer, face.Points);
                        WriteBlittable(writer, face.Normals);
                        WriteBlittable(writer, face.UvsFront);
                        WriteBlittable(writer, face.UvsBack);
                        writer.Write((int)materialIdSerializer(face.MaterialFront));
                        writer.Write((int)materialIdSerializer(face.MaterialBack));
                        // Face and layer visibility are stored as one combined flag. ReadContent
                        // puts that flag in IsVisible and sets IsLayerVisible to true, so the
                        // combined result is preserved.
                        writer.Write(face.IsVisible && face.IsLayerVisible);
                    }

                    return;
                // Any other content is serialized as JSON against the declared base type, so a
                // $type name is written for the concrete type. The JSON is then stored as one
                // length-prefixed string.
                default:
                    writer.Write((int)BinaryGeometryType.Json);
                    using (var outputStream = new StringWriter())
                    using (var textWriter = new JsonTextWriter(outputStream))
                    {
                        JsonSerializer.Serialize(textWriter, content, typeof(ExportedModelContent));
                        var serializedString = outputStream.ToString();
                        writer.Write(serializedString);
                    }
                    return;
            }
        }
        
        public static ExportedModelContent? ReadContent(this BinaryReader reader,
            Func<FlatWorldMaterialId, ExportId> materialIdSerializer)
        {
            // The raw integer is kept so that an unknown tag can be reported in the exception.
            var geometryTypeValue = reader.ReadInt32();
            var geometryType = (BinaryGeometryType)geometryTypeValue;
            switch (geometryType)
            {
                case BinaryGeometryType.Null:
                    return null;
                case BinaryGeometryType.Normal:
                    var behavior = (BillboardConfiguration)reader.ReadInt32();
                    var faceCount = reader.ReadInt32();
                    // faceCount comes straight from the stream; a negative value makes the array
                    // allocation throw.
                    var faces = new ExportedFace[faceCount];
                    for (var i = 0; i < faceCount; i++)
                    {
                        // The element types read here fix the wire layout: int triangle indices,
                        // vec3 points and normals, and vec2 front and back UVs.
                        var indices = reader.ReadBlittable<int>();
                        var points = reader.ReadBlittable<vec3>();
                        var normals = reader.ReadBlittable<vec3>();
                        var uvsFront = reader.ReadBlittable<vec2>();
                        var uvsBack = reader.ReadBlittable<vec2>();
                        var materialFront = materialIdSerializer(reader.ReadInt32());
                        var materialBack = materialIdSerializer(reader.ReadInt32());
                        var isVisible = reader.ReadBoolean();
                        var exportedFace = new ExportedFace
                        {
                            TriangleIndices = indices,
                            Points = points,
                            Normals = normals,
                            UvsFront = uvsFront,
                            UvsBack = uvsBack,
                            MaterialFront = materialFront,
                            MaterialBack = materialBack,
                            IsVisible = isVisible,
                            IsLayerVisible = true
                        };
                        faces[i] = exportedFace;
                    }
                    return new ExportedGeometry
                    {
                        BillboardConfiguration = behavior,
                        Faces = faces
                    };
                case BinaryGeometryType.Json:
                    {
                        JToken token;
                        // The string is first parsed into a token tree, so that the $type names
                        // can be checked before ToObject creates any typed objects.
                        using (var textReader = new JsonTextReader(new StringReader(reader.ReadString())))
                            token = JToken.ReadFrom(textReader);
                        EnsureContentTypes(token);
                        return token.ToObject<ExportedModelContent>(JsonSerializer)!;
                    }
                default:
                    throw new SerializationException($"Invalid content type: {geometryTypeValue}");
            }
        }

        /// <summary>
        /// Walks every property named $type anywhere in the tree and throws SerializationException
        /// when its value is not a string, does not resolve through Type.GetType, or resolves to a
        /// type outside the content assembly. A scalar token has no properties and passes
        /// unchecked.
        /// </summary>
        private static void EnsureContentTypes(JToken token)
        {
            if (token is not JContainer container)
            {
                return;
            }

            foreach (var property in container.Descendants().OfType<JProperty>().Where(p => p.Name == "$type"))
            {
                var type = property.Value is JValue { Value: string typeName }
                    ? Type.GetType(typeName, false)
                    : null;
                if (type == null || !IsContentType(type))
                {
                    throw new SerializationException($"Invalid content type: {property.Value}");
                }
            }
        }

        /// <summary>
        /// Array types are judged by their element type, recursively. For example, a jagged array
        /// of a content type passes, while an array of a framework type fails.
        /// </summary>
        private static bool IsContentType(Type type)
        {
            if (type.IsArray)
            {
                return IsContentType(type.GetElementType()!);
            }

            return type.Assembly == typeof(ExportedModelContent).Assembly;
        }

        /// <summary>
        /// The layout is a bool presence flag followed, only when the flag is true, by the
        /// length-prefixed string; ReadNullableString reads the same pair.
        /// </summary>
        public static void WriteNullableString(this BinaryWriter writer, string? content)
        {
            var hasValue = content != null;
            writer.Write(hasValue);
            if (hasValue)
            {
                writer.Write(content!);
            }
        }

        public static string? ReadNullableString(this BinaryReader reader)
        {
            var hasValue = reader.ReadBoolean();
            return hasValue ? reader.ReadString() : null;
        }

        /// <summary>
        /// Reads the presence flag written by WriteNullCheck; the caller should read the value
        /// itself only when this returns true.
        /// </summary>
        public static bool ReadNullCheck(this BinaryReader reader)
        {
            return reader.ReadBoolean();
        }

        /// <summary>
        /// Writes a presence flag and returns it, so the caller writes the value only when it is
        /// present. The struct overload and the class overload share the same layout.
        /// </summary>
        public static bool WriteNullCheck<T>(this BinaryWriter writer, T? obj) where T : struct
        {
            writer.Write(obj != null);
            return obj != null;
        }

        public static bool WriteNullCheck<T>(this BinaryWriter writer, T? obj) where T : class
        {
            writer.Write(obj != null);
            return obj != null;
        }

        public static Guid ReadGuid(this BinaryReader reader)
        {
            // Reads the 16 bytes written by Write(Guid). The span constructor and ToByteArray use
            // the same byte order, so the value round-trips.
            Span<byte> guidData = stackalloc byte[16];
            reader.ReadExactly(guidData);
            return new Guid(guidData);
        }

        public static void Write(this BinaryWriter writer, Guid guid)
        {
            writer.Write(guid.ToByteArray());
        }

        /// <summary>
        /// C# evaluates constructor arguments left to right, so the components are read in the x,
        /// y, z order that Write(dvec3) produced.
        /// </summary>
        public static dvec3 ReadDvec3(this BinaryReader reader)
        {
            return new dvec3(reader.ReadDouble(), reader.ReadDouble(), reader.ReadDouble());
        }

        public static void Write(this BinaryWriter writer, dvec3 vec)
        {
            writer.Write(vec.x);
            writer.Write(vec.y);
            writer.Write(vec.z);
        }

        /// <summary>
        /// Fills the matrix's own memory with raw bytes, so the stream carries the struct's
        /// in-memory layout and the host's byte order. The reader and the writer must share both.
        /// </summary>
        public static dmat3 ReadDmat3(this BinaryReader reader)
        {
            var mat = default(dmat3);
            Span<byte> matData = MemoryMarshal.AsBytes(MemoryMarshal.CreateSpan(ref mat, 1));
            reader.ReadExactly(matData);
            return mat;
        }

        /// <summary>
        /// Writes the matrix's in-memory bytes with no length prefix; the reader takes the size
        /// from the type.
        /// </summary>
        public static void Write(this BinaryWriter writer, dmat3 mat)
        {
            ReadOnlySpan<byte> matData = MemoryMarshal.AsBytes(MemoryMarshal.CreateReadOnlySpan(in mat, 1));
            writer.Write(matData);
        }

        /// <summary>
        /// Uses the same raw-memory scheme as ReadDmat3, sized by dmat4.
        /// </summary>
        public static dmat4 ReadDmat4(this BinaryReader reader)
        {
            var mat = default(dmat4);
            Span<byte> matData = MemoryMarshal.AsBytes(MemoryMarshal.CreateSpan(ref mat, 1));
            reader.ReadExactly(matData);
            return mat;
        }

        public static void Write(this BinaryWriter writer, dmat4 mat)
        {
            ReadOnlySpan<byte> matData = MemoryMarshal.AsBytes(MemoryMarshal.CreateReadOnlySpan(in mat, 1));
            writer.Write(matData);
        }

        /// <summary>
        /// Reads from reader and outputs a T[] array.
        /// </summary>
        /// <typeparam name="T">The type of array to read, which must be a packed blittable structure.</typeparam>
        /// <param name="reader">The stream to read from.</param>
        /// <returns>The data of the array.</returns>
        [return: System.Diagnostics.CodeAnalysis.MaybeNull]
        public static T[]? ReadBlittable<T>(this BinaryReader reader)
            where T : struct
        {
            // The prefix is an element count, not a byte count: three ints are written as prefix 3
            // followed by 12 bytes. A value of -1 marks a null array, and any other negative count
            // makes the allocation throw.
            var arrayLength = reader.ReadInt32();
            if (arrayLength == -1)
            {
                return null;
            }
            var data = new T[arrayLength];
            if (arrayLength > 0) //if there is no data, don't take it
            {
                // The new array is viewed as bytes and filled in place, with no intermediate
                // buffer.
                Span<byte> bufferSpan = MemoryMarshal.AsBytes<T>(data.AsSpan());
                reader.ReadExactly(bufferSpan);
            }

            return data;
        }

        /// <summary>
        /// Writes a T[] array into writer.
        /// </summary>
        /// <typeparam name="T">The type of the array to write, which must be a packed blittable structure and not a pointer.</typeparam>
        /// <param name="writer">The stream to write to.</param>
        /// <param name="data">The data to write.</param>
        public static void WriteBlittable<T>(this BinaryWriter writer, T[] data) where T : struct
        {
            // Null is encoded as length -1, which ReadBlittable turns back into null.
            if (data == null)
            {
                writer.Write(-1);
                return;
            }

            writer.Write(data.Length);
            if (data.Length > 0) //if there is no data, don't send it
            {
                // The elements are reinterpreted as bytes in their host memory layout.
                var span = data.AsSpan();
                ReadOnlySpan<byte> readOnlySpan = MemoryMarshal.AsBytes(span);
                writer.Write(readOnlySpan);
            }
        }
    }
}
