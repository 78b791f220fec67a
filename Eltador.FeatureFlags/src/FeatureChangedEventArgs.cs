/*
 * Carries a runtime feature's new enabled state when FeatureChanged is raised.
 */
using System;

namespace Eltador.FeatureFlags
{
    public class FeatureChangedEventArgs : EventArgs
    {
        public FeatureChangedEventArgs(bool isEnabled)
        {
            IsEnabled = isEnabled;
        }

        public bool IsEnabled { get; }
    }
}
