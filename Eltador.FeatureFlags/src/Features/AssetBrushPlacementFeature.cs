/*
 * Describes a compile-time feature that is coded off. IsEnabled is false whatever the
 * configuration file holds, and CompileTimeFlag is the symbol copied into a configuration entry
 * when the writer enables the feature.
 */
using System;
using System.Collections.Generic;
using Eltador.FeatureFlags.Serialization;

namespace Eltador.FeatureFlags.Features
{
    public class AssetBrushPlacementFeature : CompileTimeFeature
    {
        /// <summary>
        /// Stored configuration entries are matched by this Id, so changing it orphans existing
        /// entries.
        /// </summary>
        public override Guid Id { get; } = new Guid("3DE0C8C2-3DC9-4635-A7EC-81F30D4343BF");

        public override string Name { get; } = "Asset Brush Placement";

        public override string Description { get; } = "Enables more precise asset placement, allowing the user to “paint” the area in the multi asset placement using the brush tool";
        public override Components AffectedComponents { get; } = Components.Unity | Components.Grasshopper;
        public override IReadOnlyCollection<string> JiraIssues { get; } = new[] { "EN-95" };
        public override IReadOnlyCollection<Guid> Dependencies { get; } = Array.Empty<Guid>();
        public override Platforms Platforms { get; } = Platforms.Windows | Platforms.Mac;
        public override string CompileTimeFlag { get; } = "FEATURE_FLAG_ASSET_BRUSH_PLACEMENT";
        internal override bool IsEnabled => false;
    }
}
