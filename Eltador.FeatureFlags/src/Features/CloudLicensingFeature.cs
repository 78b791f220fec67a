/*
 * Compile-time feature definition with constant metadata. IsEnabled is coded false, so any code
 * that checks it through IFeature, including OnlyIfFeatureEnabled conditions, treats the feature
 * as off.
 */
using System;
using System.Collections.Generic;
using Eltador.FeatureFlags.Serialization;

namespace Eltador.FeatureFlags.Features
{
    public class CloudLicensingFeature : CompileTimeFeature
    {
        public override Guid Id { get; } = new Guid("72F22B40-DFD9-4053-B042-CBE9D61C2636");
        public override string Name { get; } = "Cloud Licensing";
        public override string Description { get; } = "Cloud Licensing support in Eltador.";
        public override Components AffectedComponents { get; } = Components.Launcher | Components.Unity;
        public override IReadOnlyCollection<string> JiraIssues { get; } = new[] { "EN-13119" };
        public override IReadOnlyCollection<Guid> Dependencies { get; } = Array.Empty<Guid>();
        public override Platforms Platforms { get; } = Platforms.Windows | Platforms.Mac;

        public override string CompileTimeFlag { get; } = "FEATURE_FLAG_CLOUD_LICENSING";
        /// <summary>
        /// Being internal, this value is reachable from outside the assembly only as
        /// IFeature.IsEnabled.
        /// </summary>
        internal override bool IsEnabled => false;
    }
}
