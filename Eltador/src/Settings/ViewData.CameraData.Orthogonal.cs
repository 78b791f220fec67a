using GlmSharp;
using System.Text.Json.Serialization;

namespace Eltador.Settings;

/// <summary>
/// Represents data of an Eltador orthogonal camera.
/// </summary>
/// <remarks>
/// This type is not used directly by Eltador 4's view management.
/// It is only used to operate with legacy ".egv" files.
/// </remarks>
public sealed record OrthogonalCameraData : CameraData
{
    /// <summary>
    /// Gets the orthogonal window.
    /// </summary>
    [JsonConverter(typeof(DVec4Converter))]
    public dvec4 OrthoWindow { get; set; }
}
