using Autofac;
using Eltador;
using Eltador.Async;

namespace Chaos.Cosmos.Client;

internal partial class CosmosStartup
{
    /// <summary>
    /// Logs the application state in the background, so a service that is not running is logged as a warning instead
    /// of failing the container build.
    /// </summary>
    public void Start() =>
        StartAsync().FireAndForget(exception =>
            _logger.LogException(exception, "Failed to log the application state of the content service.", LogLevel.Warning));
}
