/*
 * Runtime feature whose state follows the user configuration file and can change while the program
 * runs. Its Id comes from the Guid attribute on the class.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using Eltador.FeatureFlags.Serialization;

namespace Eltador.FeatureFlags.Features
{
    [Guid("324418EA-2CE3-464C-96E3-32C155901251")]
    public class NewWindowEmbeddingFeature : RuntimeFeature
    {
        /// <summary>
        /// Auto-property initializers run before the base constructor, so the Id is already set
        /// when RuntimeFeature looks up its state with it.
        /// </summary>
        public override Guid Id { get; } = typeof(NewWindowEmbeddingFeature).GUID;

        public override string Name => "New Window Embedding";

        public override string Description => "Enables the new Renderer Window Embedding.";

        public override Components AffectedComponents => Components.Unity;

        public override IReadOnlyCollection<string> JiraIssues { get; } = new[] { "EN-113" };
        public override IReadOnlyCollection<Guid> Dependencies { get; } = Array.Empty<Guid>();
        public override Platforms Platforms => Platforms.Mac;

        internal NewWindowEmbeddingFeature(IFeatureFlagReader featureFlagReader) : base(featureFlagReader)
        {
        }

        public override string RendererConfigurationVariable => null;
    }
}
