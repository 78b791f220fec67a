namespace Eltador.Logging;

/// <summary>
/// How console lines are laid out: <c>%date{format}</c>, <c>%level</c>, <c>%logger</c> and <c>%message</c> are
/// replaced by the line's values.
/// </summary>
public record ConsoleLoggingOptions(string Pattern);

public static class LoggingPatterns
{
    public const string ShortDateWithLogger = "%date{HH:mm:ss.fff} [%level] %logger: %message";
}

/// <summary>
/// Stands in for the application's log4net-based logger factory (log4net is not brought in): writes each line to the
/// console in the pattern of its options, warnings and worse to standard error.
/// </summary>
public sealed class Log4NetLoggerFactory : ILoggerFactory
{
    private static readonly object _lock = new();

    private readonly string _pattern;

    /// <summary>
    /// The application name would name a log file; console lines don't show it.
    /// </summary>
    public Log4NetLoggerFactory(string applicationName, ConsoleLoggingOptions consoleLoggingOptions) => _pattern = consoleLoggingOptions.Pattern;

    public ILogger CreateLogger(string name) => new PatternLogger(name, _pattern);

    private sealed class PatternLogger(string name, string pattern) : ILogger
    {
        public bool IsEnabled(LogLevel level) => level is not (LogLevel.None or LogLevel.Trace);

        public void Log(LogLevel level, string text)
        {
            if (!IsEnabled(level))
                return;

            var line = Format(level, text);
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

        private string Format(LogLevel level, string text)
        {
            var now = DateTime.Now;
            var result = System.Text.RegularExpressions.Regex.Replace(pattern, @"%date(\{([^}]*)\})?",
                m => now.ToString(m.Groups[2].Success ? m.Groups[2].Value : "yyyy-MM-dd HH:mm:ss,fff"));
            return result.Replace("%level", level.ToString().ToUpperInvariant()).Replace("%logger", name).Replace("%message", text);
        }

        private sealed class Scope(PatternLogger logger, string? textEnd) : IDisposable
        {
            private int _disposed;

            public void Dispose()
            {
                if (Interlocked.Exchange(ref _disposed, 1) == 0 && textEnd is not null)
                    logger.Log(LogLevel.Information, textEnd);
            }
        }
    }
}
