namespace Eltador.EltadorSettings
{
    /// <summary>
    /// FileName holds either an image source or the skybox marker string; Id is the name without
    /// extension.
    /// </summary>
    public interface IHorizonTexture
    {
        /// <summary>
        /// Source of the image or <see cref="HorizonSourceContent.SkyboxHorizonSource"/> for no horizon plate.
        /// </summary>
        string FileName { get; }

        /// <summary>
        /// The id of the image (just the name without the extension).
        /// </summary>
        string Id { get; }
    }
}
