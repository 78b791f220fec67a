// Stands in for the host renderer's camera API: it records each camera call and keeps the camera they add up to.
using static Eltador.RendererApi.EltadorAPI;

namespace Eltador.RendererApi;

public interface IEltadorCameraApi
{
    EltadorResult SetCamera(ref CameraParams camera, CameraTransitionFlags transitionFlags);

    Task<CameraTransitionResult> SetCameraWithTransitionResult(CameraParams camera, CameraTransitionFlags transitionFlags);

    EltadorResult GetCamera(ref CameraParams camera);
}

public readonly record struct CameraTransitionResult(EltadorResult EltadorResult, CameraTransitionEnded TransitionResult);

public sealed class EltadorCameraApi : IEltadorCameraApi
{
    private readonly object _lock = new();
    private CameraParams _current;

    /// <summary>
    /// Every camera set, in order, with the transition it asked for.
    /// </summary>
    public List<(CameraParams Camera, CameraTransitionFlags Flags)> Calls { get; } = new();

    public CameraParams Current
    {
        get
        {
            lock (_lock)
                return _current;
        }
    }

    public EltadorResult SetCamera(ref CameraParams camera, CameraTransitionFlags transitionFlags)
    {
        lock (_lock)
        {
            Calls.Add((camera, transitionFlags));
            _current = Merge(_current, camera);
        }
        return EltadorResult.Success;
    }

    public Task<CameraTransitionResult> SetCameraWithTransitionResult(CameraParams camera, CameraTransitionFlags transitionFlags)
    {
        var result = SetCamera(ref camera, transitionFlags);
        return Task.FromResult(new CameraTransitionResult(result, CameraTransitionEnded.CameraTransitionEndCompleted));
    }

    public EltadorResult GetCamera(ref CameraParams camera)
    {
        camera = Current;
        return EltadorResult.Success;
    }

    /// <summary>
    /// Takes over the fields the change marks active and keeps the others.
    /// </summary>
    private static CameraParams Merge(CameraParams current, CameraParams change)
    {
        var fields = change.ActiveFields;
        if (fields.HasFlag(CameraFlags.Position)) current.Position = change.Position;
        if (fields.HasFlag(CameraFlags.Orientation)) current.Orientation = change.Orientation;
        if (fields.HasFlag(CameraFlags.ProjectionType)) current.ProjectionType = change.ProjectionType;
        if (fields.HasFlag(CameraFlags.AutoExposure)) current.AutoExposure = change.AutoExposure;
        if (fields.HasFlag(CameraFlags.Exposure)) current.Exposure = change.Exposure;
        if (fields.HasFlag(CameraFlags.DofAmount)) current.DofAmount = change.DofAmount;
        if (fields.HasFlag(CameraFlags.DofAutoFocus)) current.DofAutoFocus = change.DofAutoFocus;
        if (fields.HasFlag(CameraFlags.DofDistance)) current.DofDistance = change.DofDistance;
        if (fields.HasFlag(CameraFlags.Fov)) current.SetFov(change.Fov);
        if (fields.HasFlag(CameraFlags.FovType)) current.SetFovType(change.FovType);
        if (fields.HasFlag(CameraFlags.GlobalBBoxView)) current.GlobalBBoxView = change.GlobalBBoxView;
        if (fields.HasFlag(CameraFlags.OrthoWindow)) current.OrthoWindow = change.OrthoWindow;
        if (fields.HasFlag(CameraFlags.Resolution)) current.Resolution = change.Resolution;
        if (fields.HasFlag(CameraFlags.TwoPoint)) current.TwoPoint = change.TwoPoint;
        return current;
    }
}
