using System;

namespace Eltador.FeatureFlags.Serialization
{
    /// <summary>
    /// The operating systems a feature is offered on.
    /// </summary>
    [Flags]
    public enum Platforms
    {
        None = 0,
        Windows = 1 << 0,
        Mac = 1 << 1
    }
}
