/*
 * Base for features whose state is taken from the reader once, in the constructor, and never
 * refreshed, since it does not subscribe to change notifications.
 */
using System;
using System.Collections.Generic;
using Eltador.FeatureFlags.Serialization;

namespace Eltador.FeatureFlags
{
    public abstract class StartupTimeFeature : IStartupTimeFeature
    {
        public abstract Guid Id { get; }
        public abstract string Name { get; }
        public abstract string Description { get; }
        public abstract Components AffectedComponents { get; }
        public abstract IReadOnlyCollection<string> JiraIssues { get; }
        public abstract IReadOnlyCollection<Guid> Dependencies { get; }
        public abstract Platforms Platforms { get; }

        public ConfigurationTime ConfigurationTime => ConfigurationTime.StartupTime;

        public bool IsEnabled { get; }

        public string CompileTimeFlag => null;

        internal StartupTimeFeature(IFeatureFlagReader featureFlagReader)
        {
            // Called from the base constructor, so a subclass Id must come from an initializer to
            // be set at this point.
            IsEnabled = featureFlagReader.IsEnabled(this);
        }

        public abstract string RendererConfigurationVariable { get; }
    }
}
