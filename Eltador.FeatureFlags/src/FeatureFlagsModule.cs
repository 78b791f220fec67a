/*
 * Registers one shared provider under all its interfaces, so readers, writers and conditions use
 * the same configuration and watcher.
 */
using Autofac;
using Eltador.FeatureFlags.Extensions;

namespace Eltador.FeatureFlags
{
    public sealed class FeatureFlagsModule : Module
    {
        protected override void Load(ContainerBuilder builder)
        {
            base.Load(builder);

            builder.RegisterType<FeatureFlagProvider>()
                .AsImplementedInterfaces()
                .SingleInstance();

            builder.EnableFeatureDependentRegistrations();
        }
    }
}
