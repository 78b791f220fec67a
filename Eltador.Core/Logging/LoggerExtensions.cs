/*
 * Extension methods put plain-text logging on ILogger: each level method and LogException funnel
 * into LogIfEnabled, which writes only when the logger has that level enabled.
 */
namespace Eltador;

public static class LoggerExtensions
{
    public static void LogTrace(this ILogger logger, string text) => LogIfEnabled(logger, LogLevel.Trace, text);

    public static void LogDebug(this ILogger logger, string text) => LogIfEnabled(logger, LogLevel.Debug, text);

    public static void LogInformation(this ILogger logger, string text) => LogIfEnabled(logger, LogLevel.Information, text);

    public static void LogWarning(this ILogger logger, string text) => LogIfEnabled(logger, LogLevel.Warning, text);

    public static void LogError(this ILogger logger, string text) => LogIfEnabled(logger, LogLevel.Error, text);

    /// <summary>
    /// Logs the message, if any, followed by the exception's full text.
    /// </summary>
    public static void LogException(this ILogger logger, Exception? exception, string? message = null, LogLevel level = LogLevel.Error)
    {
        // With both a message and an exception, the message comes first and the exception's
        // ToString follows on a new line; with only one of them, that one alone is the text; with
        // neither, nothing is logged.
        var text = message is null ? exception?.ToString() : exception is null ? message : $"{message}{Environment.NewLine}{exception}";
        if (text is not null)
            LogIfEnabled(logger, level, text);
    }

    /// <summary>
    /// Logs the message and the exception at Error level.
    /// </summary>
    public static void Error(this ILogger logger, string message, Exception? exception) => logger.LogException(exception, message, LogLevel.Error);

    /// <summary>
    /// Names the logger after the type's short name without its namespace; a generic type keeps its
    /// arity suffix, e.g. List`1.
    /// </summary>
    public static ILogger CreateLogger<T>(this ILoggerFactory factory) => factory.CreateLogger(typeof(T).Name);

    private static void LogIfEnabled(ILogger logger, LogLevel level, string text)
    {
        if (logger.IsEnabled(level))
            logger.Log(level, text);
    }
}
