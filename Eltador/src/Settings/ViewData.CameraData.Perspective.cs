using System.Text.Json.Serialization;

namespace Eltador.Settings;

/// <summary>
/// Represents data of an Eltador perspective camera.
/// </summary>
/// <remarks>
/// This type is not used directly by Eltador 4's view management.
/// It is only used to operate with legacy ".egv" files.
/// </remarks>
public sealed record PerspectiveCameraData : CameraData
{
    /// <summary>
    /// Gets the field of view angle in degrees.
    /// </summary>
    public double FovAngle { get; set; }

    /// <summary>
    /// Gets the field of view angle orientation.
    /// </summary>
    public FieldOfViewOrientation FovOrientation { get; set; }

    /// <summary>
    /// Gets the target aspect ratio.
    /// </summary>
    public double? AspectRatio { get; set; }

    /// <summary>
    /// Gets whether the perspective is two-point perspective.
    /// </summary>
    public bool IsTwoPointPerspective { get; set; }

    /// <summary>
    /// Represents the field of view angle orientation.
    /// </summary>
    public enum FieldOfViewOrientation
    {
        /// <summary>
        /// Selects which screen axis FovAngle spans; for example, 60 degrees Horizontal fixes the
        /// width and the vertical angle follows from the aspect ratio.
        /// </summary>
        Horizontal,
        Vertical,
    }
}
