/*
 * Holds the settings shared by the cloud collaboration clients. It keeps one static
 * ApiClientOptions instance that each client passes to UseOptions, and a production and staging
 * address pair that the extension method hands to the environment set to build an IEndpoint.
 */
using Chaos.WebServices.Endpoints;
using Eltador.WebServices;

namespace Chaos.CloudCollaboration.Adapter;

public static class CloudCollaborationWebServiceOptions
{
    public static ApiClientOptions ApiClientOptions { get; } = new();


    private static ChaosEnvironmentDependant<string> Endpoint { get; } = new ()
                                                                         {
                                                                             Production = "https://cloud.parent-vendor.example/collaboration",
                                                                             Staging    = "https://staging.cloud.parent-vendor.example/collaboration"
                                                                         };


    public static IEndpoint UseCloudCollaborationEndpoint(this IChaosEnvironments endpoints) => endpoints.CreateEndpoint(Endpoint);
}
