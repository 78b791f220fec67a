/*
 * Compile-time feature coded off. Like the other compile-time features it ignores the user
 * configuration when reporting IsEnabled, though the writer can still store an entry for it.
 */
using System;
using System.Collections.Generic;
using Eltador.FeatureFlags.Serialization;

namespace Eltador.FeatureFlags.Features
{
    public class SketchupLabsFeature : CompileTimeFeature
    {
        /// <summary>
        /// Exposed statically so its Id can be used without an instance; the Id property returns
        /// this same value.
        /// </summary>
        public static readonly Guid FeatureId = new Guid("799E9F86-A7A5-442C-A51D-5F6CEF910CE7");
        public override Guid Id { get; } = FeatureId;
        public override string Name { get; } = "SketchUp Labs";
        public override string Description { get; } = "Include SketchUp Labs DLLs and enable plugin registration.";
        public override Components AffectedComponents { get; } = Components.Launcher | Components.Labs;
        public override IReadOnlyCollection<string> JiraIssues { get; } = new[] { "EN-7948" };
        public override IReadOnlyCollection<Guid> Dependencies { get; } = Array.Empty<Guid>();
        public override Platforms Platforms { get; } = Platforms.Windows | Platforms.Mac;

        public override string CompileTimeFlag { get; } = "FEATURE_FLAG_SKETCHUP_LABS";
        internal override bool IsEnabled => false;
    }
}
