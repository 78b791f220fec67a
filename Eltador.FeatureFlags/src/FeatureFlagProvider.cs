/*
 * Creates the fixed set of nine features and exposes each one both as a property and through the
 * Features list. The base constructor has already loaded the user configuration. The startup-time
 * and runtime features, which take this provider as their reader, therefore see the stored state
 * when they are created.
 */
using System.Collections.Generic;
using Eltador.FeatureFlags.Features;
using Eltador.FileSystem;

namespace Eltador.FeatureFlags
{
    public class FeatureFlagProvider : FeatureFlagProviderBase, IFeatureFlagProvider
    {
        public ICompileTimeFeature AssetBrushPlacement { get; }
        public ICompileTimeFeature ChaosEris { get; }
        public ICompileTimeFeature CloudLicensing { get; }
        public ICompileTimeFeature ExportedLightNames { get; }
        public ICompileTimeFeature Rhino9 { get; }
        public ICompileTimeFeature SketchupLabs { get; }


        public IStartupTimeFeature SceneModel { get; }
        public IRuntimeFeature NewWindowEmbedding { get; }
        public IRuntimeFeature ProductPrompts { get; }

        public override IReadOnlyList<IFeature> Features { get; }

        public FeatureFlagProvider(IFileSystemProvider fileSystemProvider, ILogger logger) : base(fileSystemProvider, logger)
        {
            AssetBrushPlacement = new AssetBrushPlacementFeature();
            ChaosEris = new ChaosErisFeature();
            CloudLicensing = new CloudLicensingFeature();
            ExportedLightNames = new ExportedLightNamesFeature();
            Rhino9 = new Rhino9Feature();
            SketchupLabs = new SketchupLabsFeature();
            // SceneModel reads its state only at this point; later changes to the file do not
            // reach it.
            SceneModel = new SceneModelFeature(this);
            NewWindowEmbedding = new NewWindowEmbeddingFeature(this);
            ProductPrompts = new ProductPromptsFeature(this);

            // Must be assigned before LogFeatures, which returns without logging or subscribing
            // when the list is null or empty.
            Features = new IFeature[]
            {
                AssetBrushPlacement, ChaosEris, CloudLicensing, ExportedLightNames,
                Rhino9, SketchupLabs, SceneModel, NewWindowEmbedding, ProductPrompts
            };

            LogFeatures();
        }
    }
}
