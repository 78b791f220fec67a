/*
 * A location's longitude and latitude, both required when it is created.
 */
namespace Eltador.BuildingPerformance;

public readonly record struct GeoLocation
{
    public required double Longitude { get; init; }

    public required double Latitude { get; init; }
}
