// Stands in for the host renderer's API: the camera parameters. Each setter marks its field in ActiveFields, so
// only the fields a caller set are applied.
using GlmSharp;

namespace Eltador.RendererApi;

public static partial class EltadorAPI
{
    public struct CameraParams
    {
        private vec3 _position;
        private quat _orientation;
        private ProjectionType _projectionType;
        private bool _autoExposure;
        private float _exposure;
        private float _dofAmount;
        private bool _dofAutoFocus;
        private float _dofDistance;
        private float _fov;
        private FovType _fovType;
        private bool _globalBBoxView;
        private vec4 _orthoWindow;
        private vec2 _resolution;
        private bool _twoPoint;

        public CameraFlags ActiveFields { get; set; }

        public vec3 Position { readonly get => _position; set => Set(ref _position, value, CameraFlags.Position); }
        public quat Orientation { readonly get => _orientation; set => Set(ref _orientation, value, CameraFlags.Orientation); }
        public ProjectionType ProjectionType { readonly get => _projectionType; set => Set(ref _projectionType, value, CameraFlags.ProjectionType); }
        public bool AutoExposure { readonly get => _autoExposure; set => Set(ref _autoExposure, value, CameraFlags.AutoExposure); }
        public float Exposure { readonly get => _exposure; set => Set(ref _exposure, value, CameraFlags.Exposure); }
        public float DofAmount { readonly get => _dofAmount; set => Set(ref _dofAmount, value, CameraFlags.DofAmount); }
        public bool DofAutoFocus { readonly get => _dofAutoFocus; set => Set(ref _dofAutoFocus, value, CameraFlags.DofAutoFocus); }
        public float DofDistance { readonly get => _dofDistance; set => Set(ref _dofDistance, value, CameraFlags.DofDistance); }
        public readonly float Fov => _fov;
        public readonly FovType FovType => _fovType;
        public bool GlobalBBoxView { readonly get => _globalBBoxView; set => Set(ref _globalBBoxView, value, CameraFlags.GlobalBBoxView); }
        public vec4 OrthoWindow { readonly get => _orthoWindow; set => Set(ref _orthoWindow, value, CameraFlags.OrthoWindow); }
        public vec2 Resolution { readonly get => _resolution; set => Set(ref _resolution, value, CameraFlags.Resolution); }
        public bool TwoPoint { readonly get => _twoPoint; set => Set(ref _twoPoint, value, CameraFlags.TwoPoint); }

        public void SetFov(float fov) => Set(ref _fov, fov, CameraFlags.Fov);

        public void SetFovType(FovType fovType) => Set(ref _fovType, fovType, CameraFlags.FovType);

        private void Set<T>(ref T field, T value, CameraFlags flag)
        {
            field = value;
            ActiveFields |= flag;
        }
    }
}
