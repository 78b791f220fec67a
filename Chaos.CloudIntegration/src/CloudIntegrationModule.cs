/*
 * Registers the AI limits client with Autofac. The factory resolves the HTTP provider and the
 * environment set from the container, then builds the client against the cloud integration
 * endpoint. It exposes the client only as IAiLimitsApiClient.
 */
using Autofac;
using Chaos.CloudIntegration.Adapter;
using Chaos.CloudIntegration.Adapter.Client;
using Chaos.WebServices.Endpoints;
using Eltador.Network;
using Module = Autofac.Module;

namespace Chaos.CloudIntegration;

public class CloudIntegrationModule : Module
{
    protected override void Load(ContainerBuilder builder)
    {
        builder.Register(
                context =>
                {
                    var httpProvider = context.Resolve<IHttpProvider>();
                    var chaosEnvironments = context.Resolve<IChaosEnvironments>();

                    return new AiLimitsApiClient(
                        httpProvider,
                        chaosEnvironments.UseCloudIntegrationEndpoint());
                })
            .As<IAiLimitsApiClient>()
            .SingleInstance();
    }
}
