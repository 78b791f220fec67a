using GlmSharp;
using System.Text.Json.Serialization;

namespace Eltador.Settings;

/// <summary>
/// Represents data of an Eltador camera.
/// </summary>
/// <remarks>
/// This type is not used directly by Eltador 4's view management.
/// It is only used to operate with legacy ".egv" files.
/// </remarks>
[JsonDerivedType(typeof(PerspectiveCameraData), "PerspectiveCamera")]
[JsonDerivedType(typeof(OrthogonalCameraData), "OrthogonalCamera")]
public abstract record CameraData
{
    /// <summary>
    /// Gets the position of the camera.
    /// </summary>
    [JsonConverter(typeof(DVec3Converter))]
    public required dvec3 Position { get; set; }

    /// <summary>
    /// Gets the orientation of the camera.
    /// </summary>
    [JsonConverter(typeof(DQuatConverter))]
    public required dquat Orientation { get; set; }
}
