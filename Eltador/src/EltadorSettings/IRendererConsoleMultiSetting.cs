using System.Collections.Generic;

namespace Eltador.EltadorSettings
{
    /// <summary>
    /// One setting that expands into several renderer variable and value pairs.
    /// </summary>
    public interface IRendererConsoleMultiSetting : IRendererSetting
    {
        /// <summary>
        /// Gets all settings to be set.
        /// </summary>
        IEnumerable<(string rendererVariable, string rendererValue)> RendererSettings { get; }
    }
}
