// Stands in for the host renderer's settings API: it keeps the last text set for each console variable.
using System.Collections.Concurrent;

namespace Eltador.RendererApi;

public interface IEltadorSettingsApi
{
    EltadorResult SetSettingsValue(string name, string value);
}

public sealed class EltadorSettingsApi : IEltadorSettingsApi
{
    public ConcurrentDictionary<string, string> Values { get; } = new();

    public EltadorResult SetSettingsValue(string name, string value)
    {
        Values[name] = value;
        return EltadorResult.Success;
    }
}
