// Stands in for the CAD host's environment: no CAD program hosts Eltador here, so it runs standalone, at its own version.
using Eltador.Cad;

namespace CadHost;

public sealed class CadEnvironment : ICadEnvironment
{
    public HostCad HostCad => HostCad.Standalone;

    public CadVersionInformation CadVersionInformation { get; } = new(typeof(CadEnvironment).Assembly.GetName().Version!);
}
