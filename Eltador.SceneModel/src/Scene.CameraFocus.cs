using System.ComponentModel;
using Eltador.RendererApi;

namespace Eltador.SceneModel
{
    public partial class Scene : INotifyPropertyChanged, IAsyncDisposable, IDisposable
    {
        /// <summary>
        /// A camera looking at the centre of the box from far enough away that the box's bounding sphere fits the
        /// current field of view: along the current viewing direction, or straight down for a top-down view. The
        /// camera looks along its local -Z axis. Null when the camera cannot be read.
        /// </summary>
        private EltadorAPI.CameraParams? GetCameraFocusedOnBoundingBox(BoundingBox boundingBox, CameraFocusStyle cameraFocusStyle)
        {
            using var apiScope = _eltador.BeginApiScope();
            if (!apiScope.TryGetCameraApi(out var cameraApi))
                return null;
            EltadorAPI.CameraParams current = default;
            Verify(cameraApi.GetCamera(ref current));

            var (min, max) = (boundingBox.Min, boundingBox.Max);
            var center = new vec3((min.x + max.x) / 2, (min.y + max.y) / 2, (min.z + max.z) / 2);
            var size = max - min;
            var radius = MathF.Max(MathF.Sqrt(size.x * size.x + size.y * size.y + size.z * size.z) / 2, 0.5f);
            var q = cameraFocusStyle == CameraFocusStyle.TopDownView || current.Orientation.Equals(default(quat))
                ? new quat(0, 0, 0, 1)
                : current.Orientation;
            // -Z rotated by q.
            var forward = new vec3(-2 * (q.w * q.y + q.x * q.z), 2 * (q.w * q.x - q.y * q.z), 2 * (q.x * q.x + q.y * q.y) - 1);
            var halfFov = (current.Fov > 0 ? current.Fov : 60f) * MathF.PI / 360f;
            var distance = radius / MathF.Sin(halfFov);

            EltadorAPI.CameraParams focused = default;
            focused.Position = new vec3(center.x - forward.x * distance, center.y - forward.y * distance, center.z - forward.z * distance);
            focused.Orientation = q;
            return focused;
        }
    }
}
