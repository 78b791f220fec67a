namespace Eltador.Settings
{
    /// <summary>
    /// Defines the source type of an asset.
    /// </summary>
    public enum AssetSourceType
    {
        /// <summary>
        /// The asset is from a remote source (e.g., a web application).
        /// </summary>
        Remote,

        /// <summary>
        /// The asset is from a local source (e.g., embedded in the application). Default.
        /// </summary>
        Local,
    }
}
