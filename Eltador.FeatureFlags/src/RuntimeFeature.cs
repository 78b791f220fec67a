/*
 * Base for features whose state follows the reader at run time. The constructor subscribes to
 * FeaturesChanged and reads the initial state. Each later notification reads the state again and
 * raises FeatureChanged only when the value actually changes.
 */
using System;
using System.Collections.Generic;
using Eltador.FeatureFlags.Serialization;

namespace Eltador.FeatureFlags
{
    public abstract class RuntimeFeature : IRuntimeFeature
    {
        public abstract Guid Id { get; }

        public abstract string Name { get; }

        public abstract string Description { get; }

        public abstract Components AffectedComponents { get; }

        public abstract IReadOnlyCollection<string> JiraIssues { get; }

        public abstract IReadOnlyCollection<Guid> Dependencies { get; }

        public abstract Platforms Platforms { get; }

        public ConfigurationTime ConfigurationTime => ConfigurationTime.RunTime;

        public bool IsEnabled { get; private set; }

        public string CompileTimeFlag => null;

        public event EventHandler<FeatureChangedEventArgs> FeatureChanged;

        private readonly IFeatureFlagReader _featureFlagReader;

        internal RuntimeFeature(IFeatureFlagReader featureFlagReader)
        {
            _featureFlagReader = featureFlagReader;
            _featureFlagReader.FeaturesChanged += OnFeaturesChanged;
            // Subclass property initializers have already run, so Id is available to the reader
            // here.
            IsEnabled = _featureFlagReader.IsEnabled(this);
        }

        private void OnFeaturesChanged(object sender, EventArgs e)
        {
            var isEnabled = _featureFlagReader.IsEnabled(this);

            // Example: the stored state is false and a reload adds this Id, so the event fires
            // with true. A later change that touches only other flags leaves the state as it is
            // and fires nothing.
            if (isEnabled != IsEnabled)
            {
                IsEnabled = isEnabled;
                FeatureChanged?.Invoke(this, new FeatureChangedEventArgs(isEnabled));
            }
        }

        public abstract string RendererConfigurationVariable { get; }
    }
}
