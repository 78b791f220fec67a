// Stands in for the host renderer's sun-and-location API: it keeps the last location, sun and date it was given.
namespace Eltador.RendererApi;

public interface IEltadorSunAndLocationApi
{
    EltadorResult SetExplicitSun(ProjectLocation location, ExplicitSunPosition sunPosition);

    EltadorResult SetDateAndTime(DateTime dateTime);

    EltadorResult SetProjectLocation(ProjectLocation location);
}

public sealed class EltadorSunAndLocationApi : IEltadorSunAndLocationApi
{
    public ProjectLocation? Location { get; private set; }

    public ExplicitSunPosition? ExplicitSun { get; private set; }

    public DateTime? DateAndTime { get; private set; }

    public EltadorResult SetExplicitSun(ProjectLocation location, ExplicitSunPosition sunPosition)
    {
        Location = location;
        ExplicitSun = sunPosition;
        return EltadorResult.Success;
    }

    /// <summary>
    /// A date and time places the sun by the location, so an explicit sun no longer holds.
    /// </summary>
    public EltadorResult SetDateAndTime(DateTime dateTime)
    {
        DateAndTime = dateTime;
        ExplicitSun = null;
        return EltadorResult.Success;
    }

    public EltadorResult SetProjectLocation(ProjectLocation location)
    {
        Location = location;
        return EltadorResult.Success;
    }
}
