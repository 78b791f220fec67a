namespace Chaos.WebServices.Endpoints;

public interface IChaosEnvironments
{
    /// <summary>
    /// The endpoint of the environment in use, from its address per environment.
    /// </summary>
    IEndpoint CreateEndpoint(ChaosEnvironmentDependant<string> endpoint);
}
