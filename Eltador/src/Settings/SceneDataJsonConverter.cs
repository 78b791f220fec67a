using System.Text.Json;
using System.Text.Json.Serialization;

namespace Eltador.Settings
{
    /// <summary>
    /// Serializer and deserializer of <see cref="SceneData"/> as JSON files.
    /// </summary>
    /// <remarks>
    /// Scene files of version 1 store the latitude and longitude of <see cref="PlaceAndTimeSunPositionData"/> in radians.
    /// They are converted to degrees when reading.
    /// </remarks>
    public sealed class SceneDataJsonConverter : JsonConverter<SceneData>
    {
        /// <inheritdoc />
        public override SceneData Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
        {
            // The whole value is buffered so optional properties can be probed by name regardless
            // of the order they appear in.
            using var jsonDocument = JsonDocument.ParseValue(ref reader);
            var rootElement = jsonDocument.RootElement;

            // Version is required; a missing property throws here. Versions above the current one
            // are refused because their layout is unknown to this reader.
            var version = rootElement.GetProperty("Version").GetInt32();
            if (version > SceneData.CurrentVersion)
            {
                throw new NotSupportedException($"Unsupported data version {version} for type {nameof(SceneData)}");
            }

            // Each section is optional, so files lacking a section still load with an empty
            // collection or an empty Guid.
            var hasViews = rootElement.TryGetProperty("Views", out var viewElement);
            ViewData[] views = hasViews
                ? JsonSerializer.Deserialize(viewElement, JsonContext.Default.ViewDataArray) ?? []
                : [];
            var hasVisualSettingsPresets = rootElement.TryGetProperty("VisualSettingsPresets", out var visualSettingsPresetsElm);
            var visualSettingsPresets = hasVisualSettingsPresets
                ? JsonSerializer.Deserialize(visualSettingsPresetsElm, JsonContext.Default.DictionaryGuidSettingsProjection)
                : [];

            var hasLightPresets = rootElement.TryGetProperty("LightPresets", out var lightPresetsElm);
            var lightPresets = hasLightPresets
                ? JsonSerializer.Deserialize(lightPresetsElm, JsonContext.Default.DictionaryGuidLightPresetData)
                : [];

            var hasActiveLightPreset = rootElement.TryGetProperty("ActiveLightPreset", out var activeLightPresetElm);
            var activeLightPreset = hasActiveLightPreset ? JsonSerializer.Deserialize(activeLightPresetElm, JsonContext.Default.Guid) : Guid.Empty;

            // Only version 1 stored sun latitude and longitude in radians; later versions are
            // already in degrees and must not be converted twice.
            if (version == 1)
            {
                // Run conversion for old scene files where the sun position is in radians
                views = views
                    .Select(v => v is { SunPosition: PlaceAndTimeSunPositionData sd }
                        ? v with
                        {
                            SunPosition = sd with
                            {
                                Latitude = RadianToDegree(sd.Latitude),
                                Longitude = RadianToDegree(sd.Longitude)
                            }
                        }
                        : v)
                    .ToArray();
            }
            // Version 2 presets keep their keys and other fields, but their lights are replaced by
            // an empty list.
            if (lightPresets != null && lightPresets.Count > 0 && version == 2)
            {
                // Drop the lights of the light presets, as with version 2 they were defunct
                lightPresets = lightPresets.ToDictionary(kvp => kvp.Key, kvp => kvp.Value with { Lights = [] });
            }

            // A section that deserialized to JSON null still becomes an empty dictionary, so
            // consumers never see null collections.
            return new SceneData
            {
                Views = views,
                VisualSettingsPresets = visualSettingsPresets ?? [],
                LightPresets = lightPresets ?? [],
                ActiveLightPreset = activeLightPreset,
            };
        }

        /// <summary>
        /// Example: pi/2 radians gives 90 degrees, and pi/4 gives 45.
        /// </summary>
        private static double RadianToDegree(double rad) => rad / Math.PI * 180.0;

        /// <inheritdoc />
        public override void Write(Utf8JsonWriter writer, SceneData value,
            JsonSerializerOptions options)
        {
            writer.WriteStartObject();
            // The version comes from the value, so files written here are read back without the
            // version 1 or 2 conversions.
            writer.WriteNumber("Version", value.Version);
            writer.WritePropertyName("Views");
            JsonSerializer.Serialize(writer, value.Views, JsonContext.Default.ViewDataArray);
            writer.WritePropertyName("VisualSettingsPresets");
            JsonSerializer.Serialize(writer, value.VisualSettingsPresets, JsonContext.Default.DictionaryGuidSettingsProjection);
            writer.WritePropertyName("LightPresets");
            JsonSerializer.Serialize(writer, value.LightPresets, JsonContext.Default.DictionaryGuidLightPresetData);
            writer.WritePropertyName("ActiveLightPreset");
            JsonSerializer.Serialize(writer, value.ActiveLightPreset, JsonContext.Default.Guid);
            writer.WriteEndObject();
        }
    }
}
