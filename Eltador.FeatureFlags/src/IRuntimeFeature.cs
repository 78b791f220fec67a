/*
 * A feature whose state can change while running, raising its own change event.
 */
using Eltador.FeatureFlags.Serialization;
using System;

namespace Eltador.FeatureFlags
{
    public interface IRuntimeFeature : IFeature
    {
        bool IsEnabled { get; }

        event EventHandler<FeatureChangedEventArgs> FeatureChanged;
    }
}
