/*
 * Turns settings into a versioned JSON document of the form {Version, Settings: {typeName: value}}
 * and back. Writing walks the owned types of a projection, serializes each value through
 * JsonContext, then adds a FramesPerSecond entry derived from RecordFramesPerSecond. Reading first
 * upgrades older documents step by step through UpdateActions, then maps each key to a Type via
 * SettingTypeLookup. That lookup is static and shared by all instances, filled by the static
 * constructor and by RegisterSettingType, so extension types must be registered before documents
 * containing them are read, or their entries are dropped.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Text.Json;
using System.Text.Json.Nodes;
using Eltador.Settings;

namespace Eltador.EltadorSettings
{
    /// <summary>
    /// Serialize the current settings.
    /// </summary>
    public class SettingsSerializer
    {
        /// <summary>
        /// Keyed by the simple type Name, the same string SerializeToJsonObject uses as the
        /// property name, so reading and writing agree only through Name.
        /// </summary>
        private static readonly Dictionary<string, Type> SettingTypeLookup = new Dictionary<string, Type>();
        /// <summary>
        /// Key v upgrades a document from version v to v+1: a document with Version 1 runs all
        /// three actions in order, while one with Version 3 runs only ConvertRecordFramesPerSecond.
        /// </summary>
        private static readonly Dictionary<int, Func<JsonObject, JsonObject>> UpdateActions = new()
        {
            {1, ConvertObfuscatedTypeName},
            {2, SetFullWatercolorSurfaceDetail},
            {3, ConvertRecordFramesPerSecond},
        };

        private readonly ILogger _logger;

        /// <summary>
        /// The version of the settings data that will be used at all times.
        /// </summary>
        public const int SettingsVersion = 4;

        public SettingsSerializer(ILogger logger)
        {
            _logger = logger;
        }

        /// <summary>
        /// The key wherein the version is stored in.
        /// </summary>
        private const string Version = "Version";

        /// <summary>
        /// The key wherein the content is stored in.
        /// </summary>
        public const string Settings = "Settings";

        static SettingsSerializer()
        {
            // Registers every public nested type of Setting, so their names resolve on read; any
            // other key is skipped.
            RegisterSettingType(typeof(Setting).GetNestedTypes());
        }

        /// <summary>
        /// Register extensions types for deserialization.
        /// </summary>
        /// <param name="types">types to register</param>
        public static void RegisterSettingType(params Type[] types)
        {
            foreach (var type in types)
            {
                // Dictionary.Add throws ArgumentException for a name already present, including
                // names registered by the static constructor.
                SettingTypeLookup.Add(type.Name, type);
            }
        }

        /// <summary>
        /// Serializes the provided settingsProjection object to a JSON string.
        /// </summary>
        /// <param name="settingsProjection">The object to be serialized.</param>
        /// <returns>A JSON representation of the given object.</returns>
        public string Serialize(SettingsProjection settingsProjection)
        {
            return SerializeToJsonObject(settingsProjection).ToJsonString();
        }

        /// <summary>
        /// Serializes a settings projection to a JsonObject.
        /// </summary>
        /// <param name="settingsProjection">The object to be serialized.</param>
        /// <returns>A JSON representation of the given settings projection.</returns>
        public JsonObject SerializeToJsonObject(SettingsProjection settingsProjection)
        {
            var settings = new List<KeyValuePair<Type, ISingleValueObject>>();

            // Only owned types are written; SettingsData entries outside OwnedValues are left out.
            foreach (var type in settingsProjection.OwnedValues)
            {
                if (settingsProjection.SettingsData.AllData.TryGetValue(type,
                        out var value))
                {
                    settings.Add(new KeyValuePair<Type, ISingleValueObject>(type, value));
                }
                else
                {
                    // A missing owned entry is logged and omitted, and serialization continues
                    // with the other types.
                    _logger.LogError($"Setting {type} not present in settingsProjection.SettingsData.AllData");
                }
            }

            return SerializeToJsonObject(settings);
        }

        /// <summary>
        /// Serializes settings to a JsonObject.
        /// </summary>
        /// <param name="settings">The settings to be serialized.</param>
        /// <returns>A JSON representation of the given object.</returns>
        public JsonObject SerializeToJsonObject(IEnumerable<KeyValuePair<Type, ISingleValueObject>> settings)
        {
            var settingsObject = new JsonObject();
            foreach (var pair in settings)
            {
                // Each value is written through the JsonContext metadata for ISingleValueObject
                // rather than for its concrete type.
                settingsObject[pair.Key.Name] =
                    JsonSerializer.SerializeToNode(pair.Value, JsonContext.Default.ISingleValueObject);
            }

            var json = new JsonObject
            {
                [Version] = SettingsVersion, [Settings] = settingsObject
            };

            // The compatibility step runs on every write, so the output carries a FramesPerSecond
            // entry beside RecordFramesPerSecond.
            return UpdateCompatibilitySettingsData(json);
        }

        /// <summary>
        /// Deserializes a passed JSON string to an object with all its serialized settings.
        /// </summary>
        /// <param name="jsonString">The JSON String to be deserialized.</param>
        /// <returns>The deserialized object.</returns>
        public SettingsData Deserialize(string jsonString)
        {
            return Deserialize(JsonNode.Parse(jsonString)?.AsObject());
        }

        /// <summary>
        /// Deserializes a JSON object.
        /// </summary>
        /// <param name="json">The JSON object to be deserialized.</param>
        /// <returns>A data set that holds the surrounding data and the deserialized settings.</returns>
        public SettingsData Deserialize(JsonObject json)
        {
            // Upgrading happens before any key lookup, so entries renamed or added by
            // UpdateActions are seen by the loop below.
            json = UpdateSerializedSettingsData(json);

            var settingsData = new SettingsData();
            if (TryGetSettings(json, out var jsonSettings))
            {
                foreach (var kvp in jsonSettings)
                {
                    //ignore deprecated settings
                    if (SettingsGroups.Obsolete.Any(type => type.Name == kvp.Key))
                    {
                        continue;
                    }

                    // Keys with no registered type are skipped without logging.
                    if (!SettingTypeLookup.TryGetValue(kvp.Key, out var settingType))
                    {
                        continue;
                    }

                    var deserializedValue = Deserialize(kvp.Value, settingType);
                    settingsData.Set(settingType, (ISingleValueObject) deserializedValue);
                }
            }

            return settingsData;
        }

        [UnconditionalSuppressMessage("AssemblyLoadTrimming", "IL2026",
            Justification =
                "Deserialize(Type) is only called for external types -> no native caller")]
        [UnconditionalSuppressMessage("AssemblyLoadTrimming", "IL3050",
            Justification = "Deserialize(Type) is only called for external types -> no native caller")]
        private static object Deserialize(JsonNode node, Type settingType)
        {
            var typeInfo = JsonContext.Default.GetTypeInfo(settingType);
            // GetTypeInfo returns null for types the source-generated context does not know, and
            // those go through reflection-based deserialization.
            return typeInfo == null
                ? JsonSerializer.Deserialize(node, settingType)
                : JsonSerializer.Deserialize(node, typeInfo);
        }

        private static JsonObject UpdateSerializedSettingsData(JsonObject json)
        {
            // A missing or non-value Version skips all upgrades, as does a Version at or above
            // SettingsVersion, since the loop starts at the stored number and stops before 4.
            if (json.TryGetPropertyValue(Version, out var version) && version is JsonValue versionValue)
            {
                for (var v = versionValue.GetValue<int>(); v < SettingsVersion; v++)
                {
                    // Each action receives the document returned by the previous one.
                    json = UpdateActions[v].Invoke(json);
                }
            }

            return json;
        }

        private static JsonObject UpdateCompatibilitySettingsData(JsonObject json)
        {
            return ConvertBackFramesPerSecond(json);
        }

        private static JsonObject ConvertObfuscatedTypeName(JsonObject json)
        {
            if (TryGetSettings(json, out var settings))
            {
                // Moves the value stored under oldTypeName to the ActivePresetSetting key,
                // replacing any value already there, and removes the old key. DeepClone gives the
                // new key its own node, because a JsonNode cannot belong to two parents.
                var oldTypeName = "c59fa5581a448be81c6f6258ee5525929";
                if (settings.TryGetPropertyValue(oldTypeName, out var oldTypeSetting))
                {
                    settings["ActivePresetSetting"] = oldTypeSetting?.DeepClone();
                    settings.Remove(oldTypeName);
                }
            }

            return json;
        }

        private static JsonObject SetFullWatercolorSurfaceDetail(JsonObject json)
        {
            // Applies only when ArtisticMode's Value equals WATERCOLOR. TryAdd leaves an existing
            // SurfaceDetail untouched; otherwise SurfaceDetail is set to 100.
            if (TryGetSettings(json, out var settings) &&
                settings.TryGetPropertyValue("ArtisticMode", out var artisticModeSetting) &&
                artisticModeSetting != null &&
                artisticModeSetting["Value"]?.GetValue<int>() == (int)BasicTypes.ArtMode.WATERCOLOR)
            {
                settings.TryAdd("SurfaceDetail", JsonSerializer.SerializeToNode(new Setting.SurfaceDetail{Value = 100f},
                    JsonContext.Default.SurfaceDetail));
            }

            return json;
        }

        private static JsonObject ConvertRecordFramesPerSecond(JsonObject json)
        {
            if (TryGetSettings(json, out var settings) &&
                settings.TryGetPropertyValue("FramesPerSecond", out var fpsSetting))
            {
                var fpsEnum = (Eltador.BasicTypes.FramesPerSecond?) fpsSetting?["Value"]?.GetValue<int>();
                // Maps the enum to a plain frame count, so _60 becomes 60; a missing or unknown
                // value falls back to 30.
                var fpsUint = fpsEnum switch
                {
                    Eltador.BasicTypes.FramesPerSecond._25 => 25U,
                    Eltador.BasicTypes.FramesPerSecond._30 => 30U,
                    Eltador.BasicTypes.FramesPerSecond._60 => 60U,
                    Eltador.BasicTypes.FramesPerSecond._120 => 120U,
                    _ => 30U
                };

                var newSetting = new Setting.RecordFramesPerSecond {Value = fpsUint};
                // TryAdd keeps an existing RecordFramesPerSecond. The FramesPerSecond entry stays
                // in the JSON and is dropped later as obsolete.
                settings.TryAdd("RecordFramesPerSecond",
                    JsonSerializer.SerializeToNode(newSetting, JsonContext.Default.RecordFramesPerSecond));
            }

            return json;
        }

        private static JsonObject ConvertBackFramesPerSecond(JsonObject json)
        {
            if (TryGetSettings(json, out var settings) &&
                settings.TryGetPropertyValue("RecordFramesPerSecond", out var fpsSetting))
            {
                var fpsNumber = fpsSetting?["Value"]?.GetValue<int>();
                // Reverse mapping for rates the enum can express: 24 and 25 both map to _25, and
                // any other number, such as 50, or a missing value maps to _30.
                var fpsSettingValue = fpsNumber switch
                {
                    24 => Eltador.BasicTypes.FramesPerSecond._25,
                    25 => Eltador.BasicTypes.FramesPerSecond._25,
                    30 => Eltador.BasicTypes.FramesPerSecond._30,
                    60 => Eltador.BasicTypes.FramesPerSecond._60,
                    120 => Eltador.BasicTypes.FramesPerSecond._120,
                    _ => Eltador.BasicTypes.FramesPerSecond._30
                };

                var newSetting = new Setting.FramesPerSecond {Value = fpsSettingValue};
                // TryAdd never overwrites a FramesPerSecond entry already in the settings.
                settings.TryAdd("FramesPerSecond",
                    JsonSerializer.SerializeToNode(newSetting, JsonContext.Default.FramesPerSecond));
            }

            return json;
        }

        private static bool TryGetSettings(JsonObject json, [NotNullWhen(true)] out JsonObject? settings)
        {
            // Settings must be a JSON object; a missing key, null or array yields false and turns
            // every update action into a no-op.
            settings =
                json.TryGetPropertyValue(Settings, out var value) && value is JsonObject settingsObject
                    ? settingsObject
                    : null;
            return settings != null;
        }
    }
}
