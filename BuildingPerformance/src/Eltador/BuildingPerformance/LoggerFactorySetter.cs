/*
 * Autofac calls Start once the container is built, copying the injected logger factory into static
 * Logger.Factory.
 */
using Autofac;

namespace Eltador.BuildingPerformance;

internal class LoggerFactorySetter : IStartable
{
    private readonly ILoggerFactory _factory;

    public LoggerFactorySetter(ILoggerFactory factory) => _factory = factory;

    public void Start() => Logger.Factory = _factory;
}
