namespace Chaos.WebServices.Endpoints;

/// <summary>
/// One value per environment of the vendor's services.
/// </summary>
public class ChaosEnvironmentDependant<T>
{
    public required T Production { get; init; }

    public required T Staging { get; init; }
}
