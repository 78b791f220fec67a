/*
 * Compile-time feature with constant metadata and a static FeatureId for comparisons. IsEnabled is
 * coded false, so enabling it through the writer only adds a configuration entry carrying its
 * symbol.
 */
using System;
using System.Collections.Generic;

namespace Eltador.FeatureFlags.Features
{
    public class Rhino9Feature : CompileTimeFeature
    {
        public static readonly Guid FeatureId = new Guid("D7A8BBBD-76EF-4C95-A6A1-2BE46922EAAE");
        public override Guid Id { get; } = FeatureId;
        public override string Name { get; } = "Rhino 9 WIP";
        public override string Description { get; } = "Include Rhino 9 DLLs and enable plugin registration.";
        /// <summary>
        /// Component and platform types are qualified with the Serialization namespace because this
        /// file does not import it.
        /// </summary>
        public override Serialization.Components AffectedComponents { get; } = Serialization.Components.Launcher | Serialization.Components.Cad;
        public override IReadOnlyCollection<string> JiraIssues { get; } = new[] { "EN-7926" };
        public override IReadOnlyCollection<Guid> Dependencies { get; } = Array.Empty<Guid>();
        public override Serialization.Platforms Platforms { get; } = Serialization.Platforms.Windows | Serialization.Platforms.Mac;

        public override string CompileTimeFlag { get; } = "FEATURE_FLAG_RHINO9";
        internal override bool IsEnabled => false;
    }
}
