/*
 * Forwards each mte log message to an ILogger, mapping its Severity to a LogLevel.
 */
using Eltador.BuildingPerformance.Extensions;

using ixrarix.mte.logging;

namespace Eltador.BuildingPerformance;

public class MteLogger(ILogger logger) : ILogAppender
{
    public override void write(Severity severity, string message) => logger.Log(severity.ToLogLevel(), message);
}
