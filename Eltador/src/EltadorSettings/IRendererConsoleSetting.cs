namespace Eltador.EltadorSettings
{
    /// <summary>
    /// One setting mapped to a single renderer console variable and its value name.
    /// </summary>
    public interface IRendererConsoleSetting : IRendererSetting
    {
        /// <summary>
        /// Gets the name of the console variable used by this setting
        /// </summary>
        string RendererVariable { get; }

        /// <summary>
        /// Gets the value name of the setting to be set
        /// </summary>
        string RendererValue { get; }
    }
}
