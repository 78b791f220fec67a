/*
 * Writes timestamped console lines at or above a minimum level. CreateLogger gives named loggers
 * that keep the same level.
 */
namespace Eltador;

/// <summary>
/// Writes log lines to the console: warnings and worse to standard error, the rest to standard output.
/// </summary>
public sealed class ConsoleLogger(string? name = null, LogLevel minimumLevel = LogLevel.Information) : ILogger, ILoggerFactory
{
    /// <summary>
    /// The static lock is shared by every instance, so lines from different loggers never
    /// interleave.
    /// </summary>
    private static readonly object _lock = new();

    /// <summary>
    /// None is never written. A minimum of None therefore silences the logger.
    /// </summary>
    public bool IsEnabled(LogLevel level) => level != LogLevel.None && level >= minimumLevel;

    public void Log(LogLevel level, string text)
    {
        if (!IsEnabled(level))
            return;

        // For example: "14:03:07.125 [Warning] Net: text".
        var line = name is null ? $"{DateTime.Now:HH:mm:ss.fff} [{level}] {text}" : $"{DateTime.Now:HH:mm:ss.fff} [{level}] {name}: {text}";
        lock (_lock)
        {
            (level >= LogLevel.Warning ? Console.Error : Console.Out).WriteLine(line);
        }
    }

    public IDisposable BeginScope(string? textBegin, string? textEnd)
    {
        if (textBegin is not null)
            Log(LogLevel.Information, textBegin);
        return new Scope(this, textEnd);
    }

    public ILogger CreateLogger(string loggerName) => new ConsoleLogger(loggerName, minimumLevel);

    private sealed class Scope(ConsoleLogger logger, string? textEnd) : IDisposable
    {
        private int _disposed;

        public void Dispose()
        {
            // The end text is logged at most once, however often the scope is disposed.
            if (Interlocked.Exchange(ref _disposed, 1) == 0 && textEnd is not null)
                logger.Log(LogLevel.Information, textEnd);
        }
    }
}
