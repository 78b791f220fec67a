// Stands in for the host renderer's API: how a camera change moves to its target. The first bits match the native
// contract of the scene-data exports, which hand their own flags on as these.
namespace Eltador.RendererApi;

[Flags]
public enum CameraTransitionFlags : uint
{
    None = 0,
    SetFlyMode = 1 << 0,
    FlyToTarget = 1 << 1,
    OptionalFlyToTarget = 1 << 2,
    AssumeDefaultPosition = 1 << 3,
    NoHomePosition = 1 << 4,
    InterpolatePosition = 1 << 5,
    InterpolateOrientation = 1 << 6,
    NoOrthoWindow = 1 << 7,
}
