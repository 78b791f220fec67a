/*
 * Compile-time feature whose state is fixed to off in code and which names several affected
 * components.
 */
using System;
using System.Collections.Generic;
using Eltador.FeatureFlags.Serialization;

namespace Eltador.FeatureFlags.Features
{
    public class ExportedLightNamesFeature : CompileTimeFeature
    {
        /// <summary>
        /// Static copy of the Id, so other code can compare against it without creating the
        /// feature; the instance Id returns this same value.
        /// </summary>
        public static readonly Guid FeatureId = new Guid("C43405C0-CCB3-4F79-8101-F91B7F1772D0");
        public override Guid Id { get; } = FeatureId;
        public override string Name { get; } = "ExportedLight Names";
        public override string Description { get; } = "Add name property to ExportedLights from the CADs.";
        public override Components AffectedComponents { get; } =
            Components.Labs | Components.Cad | Components.Tree |
            Components.Dmritz | Components.LegacyTree;
        public override IReadOnlyCollection<string> JiraIssues { get; } = new[] { "EN-14371" };
        public override IReadOnlyCollection<Guid> Dependencies { get; } = Array.Empty<Guid>();
        public override Platforms Platforms { get; } = Platforms.Windows | Platforms.Mac;

        /// <summary>
        /// The symbol name stored in this feature's configuration entry when it is enabled.
        /// </summary>
        public override string CompileTimeFlag { get; } = "FEATURE_FLAG_EXPORTED_LIGHT_NAMES";
        internal override bool IsEnabled => false;
    }
}
