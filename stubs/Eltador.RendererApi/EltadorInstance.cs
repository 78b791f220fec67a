// Stands in for the host renderer's instance. It renders nothing: each API records what it is told, and an
// instance attached to a running one shares that one's records, except those of the scene APIs (SceneApis.cs).
namespace Eltador.RendererApi;

public partial class EltadorInstance : IEltadorInstance
{
    private readonly IEltadorApiNative _nativeApi;

    public EltadorInstance(IEltadorApiNative nativeApi)
    {
        _nativeApi = nativeApi;
    }

    public event EventHandler? EltadorStarted;
    public event EventHandler? EltadorStopped;
    public event EventHandler<LibraryUsageChangedEventArgs>? OnLibraryUsageChanged;

    /// <summary>
    /// The handle of the running renderer, zero while none runs.
    /// </summary>
    public nint Handle { get; private set; }

    public bool IsRunning => Handle != 0;

    public EltadorSettingsApi Settings { get; private set; } = new();
    public EltadorCameraApi Camera { get; private set; } = new();
    public EltadorSunAndLocationApi SunAndLocation { get; private set; } = new();
    public EltadorWorldApi World { get; private set; } = new();
    public EltadorHeadlessApi Headless { get; private set; } = new();
    public EltadorSectionPlanesApi SectionPlanes { get; private set; } = new();
    public EltadorUtilitiesApi Utilities { get; private set; } = new();

    public EltadorResult StartHeadless(StartupParameters parameters)
    {
        OnLibraryUsageChanged?.Invoke(this, new LibraryUsageChangedEventArgs(true));
        Handle = _nativeApi.Register(this);
        Headless.IsEnabled = true;
        EltadorStarted?.Invoke(this, EventArgs.Empty);
        return EltadorResult.Success;
    }

    public EltadorResult Stop()
    {
        if (!IsRunning)
            return EltadorResult.InvalidId;
        _nativeApi.Release(Handle);
        Handle = 0;
        EltadorStopped?.Invoke(this, EventArgs.Empty);
        OnLibraryUsageChanged?.Invoke(this, new LibraryUsageChangedEventArgs(false));
        return EltadorResult.Success;
    }

    /// <summary>
    /// Attaches to a renderer the host already runs, found by its handle.
    /// </summary>
    public EltadorResult AttachToExistingInstance(nint handle, IRendererLogger? logger, out nint renderWindow, out bool isHeadless)
    {
        renderWindow = 0;
        isHeadless = false;
        if (_nativeApi.Find(handle) is not { } running)
            return EltadorResult.InvalidId;
        Handle = handle;
        Settings = running.Settings;
        Camera = running.Camera;
        SunAndLocation = running.SunAndLocation;
        World = running.World;
        Headless = running.Headless;
        SectionPlanes = running.SectionPlanes;
        Utilities = running.Utilities;
        isHeadless = Headless.IsEnabled;
        return EltadorResult.Success;
    }

    public IEltadorApiScope BeginApiScope() => new EltadorApiScope(this);
}
