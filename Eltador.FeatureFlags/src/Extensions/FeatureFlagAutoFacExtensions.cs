/*
 * Lets Autofac registrations depend on a feature's state. The feature flag provider is stored in
 * the registry properties under a fixed key, and OnlyIf conditions look it up there. A condition
 * throws NotSupportedException when the builder's properties hold no provider.
 */
using System;
using Autofac;
using Autofac.Builder;
using Autofac.Core.Registration;

namespace Eltador.FeatureFlags.Extensions
{
    public static class FeatureFlagAutoFacExtensions
    {
        private const string FeatureFlagProperty = "__eltador.FeatureFlagProvider";

        public static void EnableFeatureDependentRegistrations(this ContainerBuilder builder)
        {
            // Resolves the provider only after the container is built and adds it to the built
            // registry's properties; the ContainsKey check keeps any provider already stored
            // there.
            builder.RegisterBuildCallback(scope =>
            {
                var provider = scope.Resolve<IFeatureFlagProvider>();
                var properties = scope.ComponentRegistry.Properties;
                if (!properties.ContainsKey(FeatureFlagProperty))
                {
                    properties.Add(FeatureFlagProperty, provider);
                }
            });
        }

        public static void EnableFeatureDependentRegistrations(this ContainerBuilder builder,
            IFeatureFlagProvider featureFlagProvider)
        {
            // Stores the given provider in the builder's properties right away, which is where
            // IsFeatureFlagEnabled looks; a later call keeps the first provider.
            var properties = builder.ComponentRegistryBuilder.Properties;
            if (!properties.ContainsKey(FeatureFlagProperty))
            {
                properties.Add(FeatureFlagProperty, featureFlagProvider);
            }
        }
        public static IModuleRegistrar OnlyIfFeatureEnabled(this IModuleRegistrar registrar, Func<IFeatureFlagProvider, IFeature> selector)
        {
            return registrar.OnlyIf(reg =>
                IsFeatureFlagEnabled(reg, selector));
        }

        public static IRegistrationBuilder<TLimit, TActivatorData, TStyle> OnlyIfFeatureEnabled<TLimit, TActivatorData, TStyle>(this IRegistrationBuilder<TLimit, TActivatorData, TStyle> registration, Func<IFeatureFlagProvider, IFeature> selector)
        {
            return registration.OnlyIf(reg =>
                IsFeatureFlagEnabled(reg, selector));
        }

        private static bool IsFeatureFlagEnabled(IComponentRegistryBuilder registry, Func<IFeatureFlagProvider, IFeature> selector)
        {
            if (!registry.Properties.TryGetValue(FeatureFlagProperty, out var fp))
            {
                throw new NotSupportedException("IFeature dependent registrations are not enabled for this container");
            }

            // The selector picks one feature from the provider. Its IsEnabled is read when Autofac
            // evaluates the condition at build time, so a later change of state neither adds nor
            // removes the registration.
            var flag = selector((IFeatureFlagProvider)fp);
            return flag.IsEnabled;
        }
    }
}
