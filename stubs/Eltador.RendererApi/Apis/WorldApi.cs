// Stands in for the host renderer's world API: it keeps the lights it holds and counts the world updates.
using System.Collections.Concurrent;
using static Eltador.RendererApi.EltadorAPI;

namespace Eltador.RendererApi;

public partial interface IEltadorWorldApi
{
    EltadorResult AddLight(uint lightId, ref LightParams light);

    EltadorResult RemoveLight(uint lightId);

    EltadorResult UpdateWorld(object? updateParams);
}

public sealed partial class EltadorWorldApi : IEltadorWorldApi
{
    private int _updates;

    public ConcurrentDictionary<uint, LightParams> Lights { get; } = new();

    public int Updates => _updates;

    public EltadorResult AddLight(uint lightId, ref LightParams light)
    {
        Lights[lightId] = light;
        return EltadorResult.Success;
    }

    public EltadorResult RemoveLight(uint lightId)
    {
        Lights.TryRemove(lightId, out _);
        return EltadorResult.Success;
    }

    public EltadorResult UpdateWorld(object? updateParams)
    {
        Interlocked.Increment(ref _updates);
        return EltadorResult.Success;
    }
}
