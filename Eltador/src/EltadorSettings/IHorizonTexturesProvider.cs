using System.Collections.Generic;

namespace Eltador.EltadorSettings
{
    /// <summary>
    /// Supplies the horizon textures found under RelativePath for selection.
    /// </summary>
    public interface IHorizonTexturesProvider
    {
        /// <summary>
        /// Path where the textures are found
        /// </summary>
        string RelativePath { get; }

        /// <summary>
        /// Gets all available textures
        /// </summary>
        /// <returns></returns>
        IEnumerable<IHorizonTexture> GetAvailableTextures();
    }
}
