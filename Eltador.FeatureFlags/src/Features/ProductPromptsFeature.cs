/*
 * Runtime feature that tracks the user configuration: it starts with the stored state and raises
 * FeatureChanged whenever a reload or a writer call flips that state.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using Eltador.FeatureFlags.Serialization;

namespace Eltador.FeatureFlags.Features
{
    [Guid("08C7AC42-A719-4731-8218-DDC7CEC5D8E7")]
    public class ProductPromptsFeature : RuntimeFeature
    {
        /// <summary>
        /// Taken from the class's Guid attribute, so editing that attribute changes which stored
        /// entry turns the feature on.
        /// </summary>
        public override Guid Id { get; } = typeof(ProductPromptsFeature).GUID;
        public override string Name { get; } = "Product Prompts";
        public override string Description { get; } = "In-app Prompts to Introduce Envision and Veras Inside Eltador";
        public override Components AffectedComponents { get; } = Components.Unity;
        public override IReadOnlyCollection<string> JiraIssues { get; } = new[] { "EN-14344" };
        public override IReadOnlyCollection<Guid> Dependencies { get; } = Array.Empty<Guid>();
        public override Platforms Platforms { get; } = Platforms.Windows | Platforms.Mac;

        /// <summary>
        /// Public, so code outside the assembly can create one against any reader.
        /// </summary>
        public ProductPromptsFeature(IFeatureFlagReader featureFlagReader) : base(featureFlagReader)
        {
        }

        public override string RendererConfigurationVariable => null;
    }
}
