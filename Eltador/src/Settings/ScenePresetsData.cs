/*
 * Serializable light-preset records: each light carries position, shape, distribution and optional
 * photometric values that ViewSettingsManager.ApplyLightPreset converts into renderer parameters.
 */
using System.Text.Json.Serialization;
using GlmSharp;

namespace Eltador.Settings;

public sealed record LightPresetData
{
    public string Name { get; init; } = string.Empty;
    /// <summary>
    /// The keys are the renderer light ids; applying a preset replaces each existing light with the
    /// same id.
    /// </summary>
    public Dictionary<uint, LightPropertiesData> Lights { get; init; } = new Dictionary<uint, LightPropertiesData>();
}

public sealed record LightPropertiesData
{
    public enum LightDistribution
    {
        /// <summary>
        /// The numeric values start at 1 and are cast directly to the renderer's enum, so they must
        /// stay aligned with it.
        /// </summary>
        SPHERICAL = 1,
        HEMISPHERICAL,
        SPOT
    }

    public enum LightShape
    {
        POINT = 1,
        LINE,
        RECT,
        CIRCLE
    }
    
    [JsonConverter(typeof(DVec3Converter))]
    public dvec3 Position { get; init; }
    public LightDistribution Distribution { get; init; }
    public LightShape Shape { get; init; }
    public float[]? Rotation { get; init; }
    public string? LightProfilePath { get; init; }
    /// <summary>
    /// A hidden light is still added, but with intensity forced to 0.
    /// </summary>
    public bool IsHidden { get; init; }
    /// <summary>
    /// Null is treated as visible in reflections.
    /// </summary>
    public bool? IsVisibleInReflections { get; init; }
    
    [JsonConverter(typeof(DVec4Converter))]
    public dvec4? Color { get; init; }
    public float? Radius { get; init; }
    public float? Intensity { get; init; }
    public float? Width { get; init; } // Rect
    public float? Length { get; init; } // Line, Rect
    public float? Angle { get; init; } // Spot
}
