/*
 * Declares another compile-time feature with fixed metadata; its state is decided here, not by the
 * user configuration, and it reports disabled.
 */
using System;
using System.Collections.Generic;
using Eltador.FeatureFlags.Serialization;

namespace Eltador.FeatureFlags.Features
{

    public class ChaosErisFeature : CompileTimeFeature
    {
        /// <summary>
        /// Stored entries refer to this feature by this Id.
        /// </summary>
        public override Guid Id { get; } = new Guid("B591026E-4B74-4A55-8811-2CEDE5D505C1");
        public override string Name { get; } = "Chaos Eris";
        public override string Description { get; } = "Chaos Eris UI in Eltador Desktop Application.";
        public override Components AffectedComponents { get; } = Components.Unity;
        public override IReadOnlyCollection<string> JiraIssues { get; } = new[] { "EN-11471" };
        public override IReadOnlyCollection<Guid> Dependencies { get; } = Array.Empty<Guid>();
        public override Platforms Platforms { get; } = Platforms.Windows | Platforms.Mac;

        /// <summary>
        /// Copied into the configuration entry when a user enables this feature through the writer.
        /// </summary>
        public override string CompileTimeFlag { get; } = "FEATURE_FLAG_CHAOS_ERIS";
        internal override bool IsEnabled => false;
    }
}
