// Stands in for the host renderer's API: one renderer instance, started here or attached to one the host runs.
namespace Eltador.RendererApi;

public interface IEltadorInstance
{
    event EventHandler? EltadorStarted;
    event EventHandler? EltadorStopped;

    /// <summary>
    /// Raised before the renderer library is used (the handler may name its file) and after it is released.
    /// </summary>
    event EventHandler<LibraryUsageChangedEventArgs>? OnLibraryUsageChanged;

    bool IsRunning { get; }

    EltadorResult StartHeadless(StartupParameters parameters);

    EltadorResult Stop();

    IEltadorApiScope BeginApiScope();
}

public sealed class LibraryUsageChangedEventArgs(bool isUsed) : EventArgs
{
    public bool IsUsed { get; } = isUsed;

    public string? FilePath { get; set; }
}

public sealed class StartupParameters
{
}
