// Stands in for the host renderer's API: the enums and parameter structs it nests in EltadorAPI. Where callers
// spell a member two ways, both names carry the same value.
namespace Eltador.RendererApi;

public static partial class EltadorAPI
{
    [Flags]
    public enum CameraFlags
    {
        None = 0,
        Position = 1 << 0,
        Orientation = 1 << 1,
        ProjectionType = 1 << 2,
        AutoExposure = 1 << 3,
        Exposure = 1 << 4,
        DofAmount = 1 << 5,
        DofAutoFocus = 1 << 6,
        DofDistance = 1 << 7,
        Fov = 1 << 8,
        FovType = 1 << 9,
        GlobalBBoxView = 1 << 10,
        OrthoWindow = 1 << 11,
        Resolution = 1 << 12,
        TwoPoint = 1 << 13,
        AUTOEXPOSURE = AutoExposure,
        EXPOSURE = Exposure,
        DOF_AMOUNT = DofAmount,
        DOF_AUTO_FOCUS = DofAutoFocus,
        DOF_FOCAL_POINT = DofDistance,
        FOV = Fov,
        FOV_TYPE = FovType,
        PROJECTION_MODE = ProjectionType,
    }

    public enum FovType
    {
        Horizontal,
        Vertical,
        HORIZONTAL = Horizontal,
        VERTICAL = Vertical,
    }

    public enum ProjectionType
    {
        Perspective,
        Orthographic,
        MODE_3DPERSPECTIVE = Perspective,
        MODE_ORTHOGRAPHIC = Orthographic,
    }

    public enum CameraTransitionEnded
    {
        CameraTransitionEndCompleted,
        CameraTransitionEndInterrupted,
    }

    /// <summary>
    /// Starts at 1, like the shapes of the scene-data light presets.
    /// </summary>
    public enum LightShape
    {
        Point = 1,
        Line,
        Plane,
        CircularPlane,
    }

    /// <summary>
    /// Starts at 1, like the distributions of the scene-data light presets.
    /// </summary>
    public enum LightDistribution
    {
        Sphere = 1,
        Rectangular,
        Cone,
    }

    public struct LightParams
    {
        public float x;
        public float y;
        public float z;
        public float red;
        public float green;
        public float blue;
        public float alpha;
        public LightShape lightShape;
        public LightDistribution lightDistribution;
        public bool visibleInReflections;
        public float lightIntensity;
        public float beamAngle;
        public float[]? rotation;
        public float shapeParam1;
        public float shapeParam2;
        public string? lightProfilePath;
    }
}
