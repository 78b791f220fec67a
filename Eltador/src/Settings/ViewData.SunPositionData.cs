using System.Text.Json.Serialization;

namespace Eltador.Settings;

/// <summary>
/// Represents data of an Eltador sun position.
/// </summary>
/// <remarks>
/// This type is not used directly by Eltador 4's view management.
/// It is only used to operate with legacy ".egv" files.
/// </remarks>
[JsonDerivedType(typeof(ExplicitSunPositionData), "ExplicitSunPosition")]
[JsonDerivedType(typeof(PlaceAndTimeSunPositionData), "PlaceAndTimeSunPosition")]
public abstract record SunPositionData
{
}
