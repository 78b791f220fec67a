/*
 * Read side of flag state: query a feature and subscribe to changes.
 */
using System;

namespace Eltador.FeatureFlags
{
    public interface IFeatureFlagReader
    {
        bool IsEnabled(IFeature feature);

        event EventHandler FeaturesChanged;
    }
}
