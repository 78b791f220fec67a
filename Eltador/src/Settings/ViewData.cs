using System;

namespace Eltador.Settings;

/// <summary>
/// Represents a view (camera and sun) with associated metadata.
/// </summary>
/// <remarks>
/// This type is not used directly by Eltador 4's view management.
/// It is only used to operate with legacy ".egv" files.
/// </remarks>
public sealed record ViewData
{
    /// <summary>
    /// Gets the display name of the view.
    /// </summary>
    public required string Name { get; init; }

    /// <summary>
    /// Gets whether this view is favorited/starred.
    /// </summary>
    public required bool IsFavorite { get; init; }

    /// <summary>
    /// Gets whether this view is the default view for its scene.
    /// </summary>
    public bool IsDefault { get; init; }

    /// <summary>
    /// Gets the camera parameters associated with this view.
    /// </summary>
    public required CameraData Camera { get; init; }

    /// <summary>
    /// Gets the sun position associated with this view.
    /// </summary>
    public required SunPositionData SunPosition { get; init; }
    
    /// <summary>
    /// Gets the ID of the visual settings preset associated with this view.
    /// </summary>
    public Guid VisualSettingsPreset { get; init; }

    /// <summary>
    /// Gets the ID of the light preset associated with this view.
    /// </summary>
    public Guid LightPreset { get; init; }
}
