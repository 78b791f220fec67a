/*
 * Registers the two cloud collaboration API clients with the Autofac container, one shared
 * instance each. Both factories resolve the authenticating HTTP provider and the environment set,
 * build the endpoint through UseCloudCollaborationEndpoint, and expose the client only through its
 * interface.
 */
using Autofac;
using Chaos.CloudCollaboration.Adapter;
using Chaos.CloudCollaboration.Adapter.Client;
using Chaos.WebServices.Endpoints;
using Eltador.Authentication;

namespace Chaos.CloudCollaboration;

public class CloudCollaborationModule : Module
{
    protected override void Load(ContainerBuilder builder)
    {
        // With SingleInstance, the first resolve builds the client, and each later resolve in the
        // same container gets that same object.
        builder.Register(context =>
        {
            var httpProvider = context.Resolve<IAuthenticateHttpProvider>();
            var cloudEndpoints = context.Resolve<IChaosEnvironments>();
            return new AccountPanoramaApiClient(httpProvider, cloudEndpoints.UseCloudCollaborationEndpoint());
        }).As<IAccountPanoramaApiClient>().SingleInstance();

        builder.Register(context =>
        {
            var httpProvider = context.Resolve<IAuthenticateHttpProvider>();
            var cloudEndpoints = context.Resolve<IChaosEnvironments>();
            return new WebStandaloneApiClient(httpProvider, cloudEndpoints.UseCloudCollaborationEndpoint());
        }).As<IWebStandaloneApiClient>().SingleInstance();
    }
}
