/*
 * Base for features whose state is fixed in code. Each reports compile time as its configuration
 * time and has no renderer variable. Its enabled state is reached from outside the assembly only
 * through IFeature, and it is never read from the user configuration file.
 */
using System;
using System.Collections.Generic;
using Eltador.FeatureFlags.Serialization;

namespace Eltador.FeatureFlags
{
    public abstract class CompileTimeFeature : ICompileTimeFeature
    {
        public abstract Guid Id { get; }
        public abstract string Name { get; }
        public abstract string Description { get; }
        public abstract Components AffectedComponents { get; }
        public abstract IReadOnlyCollection<string> JiraIssues { get; }
        public abstract IReadOnlyCollection<Guid> Dependencies { get; }
        public abstract Platforms Platforms { get; }

        public ConfigurationTime ConfigurationTime => ConfigurationTime.CompileTime;
        /// <summary>
        /// Internal, so only subclasses in this assembly decide the value; every subclass here
        /// returns false.
        /// </summary>
        internal abstract bool IsEnabled { get; }
        public abstract string CompileTimeFlag { get; }
        bool IFeature.IsEnabled => IsEnabled;
        public string RendererConfigurationVariable => null;
    }
}
