// Stands in for the CAD host's flat-world handle: it hands out the world it was given.
using Eltador.Cad.FlatWorld;

namespace CadHost;

public sealed class FlatWorldHandle(FlatWorldSnapshot world) : IFlatWorldHandle
{
    public Task<FlatWorldSnapshot> GetWorldSnapshotAsync() => Task.FromResult(world);
}
