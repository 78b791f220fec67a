namespace Eltador;

/// <summary>
/// The application's logger. Each part logs through it; the start decides where the text goes.
/// </summary>
public interface ILogger
{
    void Log(LogLevel level, string text);

    bool IsEnabled(LogLevel level);

    /// <summary>
    /// Logs <paramref name="textBegin"/> now and <paramref name="textEnd"/> when the scope is disposed.
    /// </summary>
    IDisposable BeginScope(string? textBegin, string? textEnd);
}

public enum LogLevel
{
    Trace,
    Debug,
    Information,
    Warning,
    Error,
    Critical,
    None
}

public interface ILoggerFactory
{
    ILogger CreateLogger(string name);
}
