// Stands in for the host renderer's API: the project location and an explicit sun position.
namespace Eltador.RendererApi;

public struct ProjectLocation
{
    public double Latitude;
    public double Longitude;
    public double NorthAngle;
    public double TimeZone;
}

public struct ExplicitSunPosition
{
    public double Altitude;
    public double Azimuth;
}
