using Eltador.EltadorSettings;
using Eltador.RendererApi;
using static Eltador.RendererApi.EltadorAPI;
using System.Threading.Tasks;

namespace Eltador.Settings
{
    /// <summary>
    /// Outcome of a camera change; Aggregated and Queued are results other than Complete or Failed.
    /// </summary>
    public enum SetCameraResult
    {
        Queued,
        Complete,
        Interrupted,
        Aggregated,
        Failed
    }

    /// <summary>
    /// Collects camera changes and applies the aggregate in one call to UpdateCameraAsync.
    /// </summary>
    public interface ICameraAggregationContext
    {
        /// <summary>
        /// Applies the aggregated camera parameters to the target instance.
        /// </summary>
        /// <returns></returns>
        Task<SetCameraResult> UpdateCameraAsync();
    }

    /// <summary>
    /// SetAsync bypasses aggregation; OpenCameraAggregationContext starts a batch bound to one
    /// instance.
    /// </summary>
    public interface IRendererCameraSetterBase
    {
        /// <summary>
        /// Sets a camera without aggregation handling.
        /// </summary>
        /// <param name="eltador"></param>
        /// <param name="camera"></param>
        /// <param name="transitionFlags"></param>
        /// <returns></returns>
        Task<SetCameraResult> SetAsync(IEltadorInstance eltador, CameraParams camera, CameraTransitionFlags transitionFlags = 0);

        /// <summary>
        /// Opens an aggregation context
        /// </summary>
        /// <returns></returns>
        ICameraAggregationContext OpenCameraAggregationContext(IEltadorInstance eltador);
    }
}
