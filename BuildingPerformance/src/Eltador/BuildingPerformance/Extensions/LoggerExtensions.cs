/*
 * Converts between LogLevel and the engine's Severity in both directions, throwing
 * ArgumentOutOfRangeException on an unlisted value.
 */
using System;
using Severity = ixrarix.mte.logging.Severity;

namespace Eltador.BuildingPerformance.Extensions;

internal static class LoggerExtensions
{
	public static Severity ToSeverity(this LogLevel logLevel) =>
		logLevel switch
		{
			LogLevel.Trace => Severity.Verbose,
			LogLevel.Debug => Severity.Debug,
			LogLevel.Information => Severity.Info,
			LogLevel.Warning => Severity.Warning,
			LogLevel.Error => Severity.Error,
			LogLevel.Critical => Severity.Fatal,
			_ => throw new ArgumentOutOfRangeException(nameof(logLevel), logLevel, null),
		};

	/// <summary>
	/// This is not a true inverse of ToSeverity. None and Verbose both become Trace, while Trace
	/// converts back to Verbose, so a round trip turns None into Verbose.
	/// </summary>
	public static LogLevel ToLogLevel(this Severity severity) =>
		severity switch
		{
			Severity.None => LogLevel.Trace,
			Severity.Verbose => LogLevel.Trace,
			Severity.Debug => LogLevel.Debug,
			Severity.Info => LogLevel.Information,
			Severity.Warning => LogLevel.Warning,
			Severity.Error => LogLevel.Error,
			Severity.Fatal => LogLevel.Critical,
			_ => throw new ArgumentOutOfRangeException(nameof(severity), severity, null),
		};
}
