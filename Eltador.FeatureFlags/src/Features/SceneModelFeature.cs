/*
 * Startup-time feature: its enabled state is read from the user configuration once, when the
 * provider creates it, and stays fixed through later changes to the file.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using Eltador.FeatureFlags.Serialization;

namespace Eltador.FeatureFlags.Features
{
    [Guid("46EEB673-BA66-4006-8E86-46A43E89FC34")]
    public class SceneModelFeature : StartupTimeFeature
    {
        /// <summary>
        /// Set by an initializer, which runs before the StartupTimeFeature constructor reads state
        /// by this Id; setting it in a constructor body would leave it as Guid.Empty at that read.
        /// </summary>
        public override Guid Id { get; } = typeof(SceneModelFeature).GUID;
        public override string Name { get; } = "Scene Model";

        public override string Description { get; } = "The Scene Model replaces the World Tree model exporting data from the CAD.";
        public override Components AffectedComponents { get; } = Components.Unity;
        public override IReadOnlyCollection<string> JiraIssues { get; } = new[] { "EN-138" };
        public override IReadOnlyCollection<Guid> Dependencies { get; } = Array.Empty<Guid>();
        public override Platforms Platforms { get; } = Platforms.Windows | Platforms.Mac;

        internal SceneModelFeature(IFeatureFlagReader featureFlagReader) : base(featureFlagReader)
        {
        }

        public override string RendererConfigurationVariable => null;
    }
}
