// Stands in for the host renderer's API: the logger it writes its own messages to.
namespace Eltador.RendererApi;

public enum RendererLogLevel
{
    Debug,
    Info,
    Warning,
    Error,
}

public interface IRendererLogger
{
    void Log(RendererLogLevel level, string? text);
}
