/*
 * Registers the Envision integration service with Autofac as a single shared instance, so its
 * cached executable path lasts for the container's lifetime.
 */
using System.Runtime.Versioning;
using Autofac;
using Chaos.Envision.Services;

namespace Chaos.Envision;

[SupportedOSPlatform("windows")]
public class EnvisionModule : Module
{
    protected override void Load(ContainerBuilder builder)
    {
        builder.RegisterType<EnvisionIntegrationService>().As<IEnvisionIntegrationService>().SingleInstance();
    }
}
