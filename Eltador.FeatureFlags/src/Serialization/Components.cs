using System;

namespace Eltador.FeatureFlags.Serialization
{
    /// <summary>
    /// The parts of the product a feature touches; a feature may touch several.
    /// </summary>
    [Flags]
    public enum Components
    {
        None = 0,
        Launcher = 1 << 0,
        Cad = 1 << 1,
        Labs = 1 << 2,
        Tree = 1 << 3,
        Dmritz = 1 << 4,
        LegacyTree = 1 << 5,
        Unity = 1 << 6,
        Grasshopper = 1 << 7
    }
}
