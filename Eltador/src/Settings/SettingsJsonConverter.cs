using System.Text.Json.Serialization;
using System.Text.Json;
using Eltador.EltadorSettings;
using static Eltador.Settings.Native.SceneDataApi;

namespace Eltador.Settings
{
    /// <summary>
    /// Serializer and deserializer of <see cref="SettingsProjection"/> as JSON files.
    /// </summary>
    public sealed class SettingsJsonConverter : JsonConverter<SettingsProjection>
    {
        /// <summary>
        /// The raw settings tree is handled by this serializer, not by System.Text.Json, so the
        /// converter only bridges between them.
        /// </summary>
        private readonly SettingsSerializer _settingsSerializer;

        /// <summary>
        /// Initializes a new instance of the <see cref="SettingsJsonConverter"/> class.
        /// </summary>
        /// <param name="_settingsSerializer">Serializer to use for reading and writing the raw settings tree.</param>
        public SettingsJsonConverter(SettingsSerializer _settingsSerializer)
        {
            this._settingsSerializer = _settingsSerializer;
        }

        // Do not remove as serializer code generator needs an empty constructor
        /// <summary>
        /// Intializes a new instance of the <see cref="SettingsJsonConverter"/> class.
        /// </summary>
        public SettingsJsonConverter() : this(new SettingsSerializer(new EmptyLogger()))
        {
        }

        /// <inheritdoc />
        public override SettingsProjection Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
        {
            using var jsonDoc = JsonDocument.ParseValue(ref reader);

            // This is inefficient but we need the whole JSON as string for the custom serializer.
            var rootElement = jsonDoc.RootElement;
            // The raw text of this value alone is passed on, so the reader ends positioned after
            // the value as the caller expects.
            string json = rootElement.GetRawText();

            return SettingsProjector.CreateProjection(_settingsSerializer.Deserialize(json));
        }

        /// <inheritdoc />
        public override void Write(Utf8JsonWriter writer, SettingsProjection value, JsonSerializerOptions options)
        {
            // This is inefficient but we need the whole JSON as string for the custom serializer.
            using var jsonDoc = JsonDocument.Parse(_settingsSerializer.Serialize(value));
            // Reparsing checks that the serializer's output is valid JSON and lets it be written
            // into the enclosing document.
            jsonDoc.WriteTo(writer);
        }
    }
}
