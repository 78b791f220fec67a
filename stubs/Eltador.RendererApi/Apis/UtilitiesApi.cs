// Stands in for the host renderer's utilities API: it names this stand-in as the renderer's version.
namespace Eltador.RendererApi;

public interface IEltadorUtilitiesApi
{
    string GetVersionWithBuild();
}

public sealed class EltadorUtilitiesApi : IEltadorUtilitiesApi
{
    public string GetVersionWithBuild() => $"{typeof(EltadorUtilitiesApi).Assembly.GetName().Version} (stand-in)";
}
