using Eltador.EltadorSettings;
using System;
using System.Collections.Generic;
using System.Text.Json.Serialization;

namespace Eltador.Settings;

/// <summary>
/// Serialization goes through a custom converter, which can read or write Version independently of
/// these properties.
/// </summary>
[JsonConverter(typeof(SceneDataJsonConverter))]
public sealed class SceneData
{
    /// <summary>
    /// New instances take the current version; the internal setter lets loading code record the
    /// version an older file was written with.
    /// </summary>
    public int Version { get; internal set; } = CurrentVersion;

    /// <summary>
    /// Initializes an empty <see cref="SceneData"/>.
    /// </summary>
    public SceneData()
    {
    }

    /// <summary>
    /// Represents the version number of scene data.
    /// </summary>
    public const int CurrentVersion = 3;

    /// <summary>
    /// Gets or sets the scene's captured views.
    /// </summary>
    public ViewData[] Views { get; set; } = [];

    /// <summary>
    /// Gets or sets the scene's visual settings presets.
    /// </summary>
    public Dictionary<Guid, SettingsProjection> VisualSettingsPresets { get; set; } = new();
    
    /// <summary>
    /// Gets or sets the scene's light presets.
    /// </summary>
    public Dictionary<Guid, LightPresetData> LightPresets { get; set; } = new();
    
    /// <summary>
    /// Gets or sets the active light preset.
    /// </summary>
    public Guid ActiveLightPreset { get; set; }
}
