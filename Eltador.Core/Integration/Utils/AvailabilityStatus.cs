namespace Eltador.Integration.Utils;

public enum AvailabilityStatus
{
    Available,
    Unavailable,
    /// <summary>
    /// The settings naming the service could not be read, so there is nothing to reach.
    /// </summary>
    FileNotFound
}
