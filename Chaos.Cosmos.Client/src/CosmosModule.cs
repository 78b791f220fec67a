/*
 * Registers one shared CosmosClient as ICosmosClient and one CosmosStartup as an IStartable, which
 * Autofac starts when the container is built.
 */
using Autofac;

namespace Chaos.Cosmos.Client;

public class CosmosModule : Autofac.Module
{
    protected override void Load(ContainerBuilder builder)
    {
        builder.RegisterType<CosmosClient>()
            .As<ICosmosClient>()
            .SingleInstance();

        builder.RegisterType<CosmosStartup>()
            .As<IStartable>()
            .SingleInstance();
    }
}
