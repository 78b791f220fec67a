// Stands in for the host renderer's section-plane API: it counts how often all planes were removed.
namespace Eltador.RendererApi;

public interface IEltadorSectionPlanesApi
{
    EltadorResult RemoveAllSectionPlanes();
}

public sealed class EltadorSectionPlanesApi : IEltadorSectionPlanesApi
{
    private int _removals;

    public int Removals => _removals;

    public EltadorResult RemoveAllSectionPlanes()
    {
        Interlocked.Increment(ref _removals);
        return EltadorResult.Success;
    }
}
