/*
 * Autofac module that registers SceneUploadApiClientFactory as ISceneUploadApiClientFactory, so
 * the whole container shares one instance.
 */
using Autofac;
using Chaos.CloudClient.Adapter.Client;

namespace Chaos.CloudClient;

public class CloudClientModule : Module
{
    protected override void Load(ContainerBuilder builder)
    {
        builder.RegisterType<SceneUploadApiClientFactory>()
               .As<ISceneUploadApiClientFactory>()
               .SingleInstance();
    }
}
