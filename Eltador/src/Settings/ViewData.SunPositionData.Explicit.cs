namespace Eltador.Settings;

/// <summary>
/// Represents data of an Eltador sun position in 'Explicit' mode.
/// </summary>
/// <remarks>
/// This type is not used directly by Eltador 4's view management.
/// It is only used to operate with legacy ".egv" files.
/// </remarks>
public sealed record ExplicitSunPositionData : SunPositionData
{
    /// <summary>
    /// Gets the altitude angle of the sun in degrees.
    /// </summary>
    public required double Altitude { get; init; }

    /// <summary>
    /// Gets the azimuth angle of the sun in degrees.
    /// </summary>
    public required double Azimuth { get; init; }
}
