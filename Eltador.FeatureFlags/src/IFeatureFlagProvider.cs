/*
 * Declares the metadata that every feature flag exposes and the provider contract around it. A
 * base interface lists the features, and the derived provider names each flag as a property typed
 * by when its value is set: compile time, startup or runtime.
 */
using System;
using System.Collections.Generic;

namespace Eltador.FeatureFlags{

    public interface IFeature
    {
        Guid Id { get; }
        string Name { get; }
        string Description { get; }
        Serialization.Components AffectedComponents { get; }
        IReadOnlyCollection<string> JiraIssues { get; }
        Serialization.ConfigurationTime ConfigurationTime { get; }
        IReadOnlyCollection<Guid> Dependencies { get; }
        Serialization.Platforms Platforms { get; }
        /// <summary>
        /// IRuntimeFeature and IStartupTimeFeature redeclare IsEnabled and hide this member, so
        /// callers holding a plain IFeature bind to this one.
        /// </summary>
        bool IsEnabled { get; }
        string? CompileTimeFlag { get; }
        string? RendererConfigurationVariable { get; }
    }

    public interface IFeatureFlagProviderBase
    {
        IReadOnlyList<IFeature> Features { get; }
    }

    public interface IFeatureFlagProvider : IFeatureFlagProviderBase
    {
        // Add feature flags like the following
        ICompileTimeFeature AssetBrushPlacement { get; }

        ICompileTimeFeature ChaosEris { get; }

        ICompileTimeFeature CloudLicensing { get; }

        ICompileTimeFeature ExportedLightNames { get; }

        ICompileTimeFeature Rhino9 { get; }

        ICompileTimeFeature SketchupLabs { get; }

        /// <summary>
        /// Per IStartupTimeFeature, this value does not change while the program runs.
        /// </summary>
        IStartupTimeFeature SceneModel { get; }

        IRuntimeFeature NewWindowEmbedding { get; }

        IRuntimeFeature ProductPrompts { get; }
    }
}
