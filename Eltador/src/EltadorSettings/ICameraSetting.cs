using static Eltador.RendererApi.EltadorAPI;

namespace Eltador.EltadorSettings
{
    /// <summary>
    /// A camera setting owns exactly one camera field and returns updated parameters rather than
    /// applying them to the renderer itself.
    /// </summary>
    public interface ICameraSetting : IRendererSetting
    {
        /// <summary>
        /// Gets the single camera field used by this value
        /// </summary>
        CameraFlags CameraField { get; }

        /// <summary>
        /// Updates the camera parameters by this setting
        /// </summary>
        /// <param name="cameraParams"></param>
        /// <returns></returns>
        CameraParams UpdateParams(CameraParams cameraParams);
    }
}
