// Stands in for the host renderer's native entry points: the table of renderers running in this process, found by
// the handle a host passes to attach to one.
using System.Collections.Concurrent;

namespace Eltador.RendererApi;

public interface IEltadorApiNative
{
    nint Register(EltadorInstance instance);

    EltadorInstance? Find(nint handle);

    void Release(nint handle);
}

public sealed class EltadorNativeApi : IEltadorApiNative
{
    private readonly ConcurrentDictionary<nint, EltadorInstance> _running = new();
    private long _lastHandle;

    public static EltadorNativeApi DefaultInterface { get; } = new();

    public nint Register(EltadorInstance instance)
    {
        var handle = (nint)Interlocked.Increment(ref _lastHandle);
        _running[handle] = instance;
        return handle;
    }

    public EltadorInstance? Find(nint handle) => _running.GetValueOrDefault(handle);

    public void Release(nint handle) => _running.TryRemove(handle, out _);
}
