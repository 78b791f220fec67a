/*
 * Adds enabling and disabling of features in batches to the reader and exposes a
 * UserConfiguration.
 */
using Eltador.FeatureFlags.Serialization;
using Newtonsoft.Json;

namespace Eltador.FeatureFlags
{
    public interface IFeatureFlagWriter : IFeatureFlagReader
    {
        void EnableFeatures(params IFeature[] features);

        void DisableFeatures(params IFeature[] features);

        UserConfiguration UserConfiguration { get; }
    }
}
