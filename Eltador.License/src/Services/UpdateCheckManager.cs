/*
 * Ties the static update check to the Autofac container lifetime. Start initializes it with a
 * typed logger when the container starts, and Dispose shuts it down.
 */
using Autofac;

namespace Eltador.License.Services;

internal class UpdateCheckManager : IStartable, IDisposable
{
    private readonly ILoggerFactory _loggerFactory;
    
    public UpdateCheckManager(ILoggerFactory loggerFactory)
    {
        _loggerFactory = loggerFactory;
    }
    
    public void Start()
    {
        UpdateLogic.UpdateCheck.Initialize(_loggerFactory.CreateLogger<UpdateLogic.UpdateCheck>());
    }

    public void Dispose()
    {
        UpdateLogic.UpdateCheck.Shutdown();
    }
}
