/*
 * Keeps the shared API client options and the cloud integration service's address for each
 * environment. The UseCloudIntegrationEndpoint extension lets an IChaosEnvironments instance turn
 * those addresses into an IEndpoint.
 */
using Chaos.WebServices.Endpoints;
using Eltador.WebServices;

namespace Chaos.CloudIntegration.Adapter;

public static class ChaosIntegrationWebServiceOptions
{
    public static ApiClientOptions ApiClientOptions { get; }

    private static ChaosEnvironmentDependant<string> Endpoint { get; }

    static ChaosIntegrationWebServiceOptions()
    {
        ApiClientOptions = new ApiClientOptions();

        Endpoint = new ChaosEnvironmentDependant<string>
        {
            Production = "https://api.parent-vendor.example/integrations",
            Staging = "https://staging.api.parent-vendor.example/integrations"
        };
    }

    /// <summary>
    /// Passes both the production and the staging address to CreateEndpoint.
    /// </summary>
    public static IEndpoint UseCloudIntegrationEndpoint(this IChaosEnvironments environments)
    {
        return environments.CreateEndpoint(Endpoint);
    }
}
