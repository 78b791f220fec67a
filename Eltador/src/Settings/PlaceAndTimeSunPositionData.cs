/*
 * Describes a sun position by geographic place, north offset and local time, where the time's UTC
 * offset also supplies the time zone that is sent to the renderer alongside the location.
 */
using System.Diagnostics.CodeAnalysis;
using System.Text.Json.Serialization;

namespace Eltador.Settings;

public sealed record PlaceAndTimeSunPositionData : SunPositionData
{
    public required double Longitude { get; init; }
    public required double Latitude { get; init; }
    public required double NorthAngle { get; init; }
    public required DateTimeOffset LocalTime { get; init; }

    public PlaceAndTimeSunPositionData()
    {
    }

    /// <summary>
    /// This is the record's copy constructor, used by with-expressions. SetsRequiredMembers lets it
    /// compile without an initializer because it assigns all four required values itself.
    /// </summary>
    [SetsRequiredMembers]
    private PlaceAndTimeSunPositionData(PlaceAndTimeSunPositionData original)
        : base(original)
    {
        Longitude = original.Longitude;
        Latitude = original.Latitude;
        NorthAngle = original.NorthAngle;
        LocalTime = original.LocalTime;
    }
}
