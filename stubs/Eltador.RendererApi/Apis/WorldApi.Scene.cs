// Stands in for the host renderer's world API, the part the scene model calls: it keeps the model instances, sound
// sources and shown light icons it is given, and counts world clears and update blocks.
using System.Collections.Concurrent;
using GlmSharp;
using static Eltador.RendererApi.EltadorAPI;

namespace Eltador.RendererApi;

public partial interface IEltadorWorldApi
{
    EltadorResult ClearWorld();
    EltadorResult BeginUpdateWorld();
    EltadorResult EndUpdateWorld();
    EltadorResult AddModelInstances((ModelEntityId Id, ModelInstanceParams Params)[] instances, out EltadorResult[] results);
    EltadorResult RemoveModelInstances(ModelEntityId[] ids, out EltadorResult[] results);
    EltadorResult RemoveModel(uint modelId);
    EltadorResult Eltador_ShowLights(IEnumerable<uint> lightIds, bool isInteractive, bool flushGpu);
    EltadorResult Eltador_HideLights(IEnumerable<uint> lightIds);
    EltadorResult AddSoundSource(SoundSourceParams sound);
    EltadorResult UpdateSoundSource(SoundSourceParams sound);
    EltadorResult RemoveSoundSource(int soundId);
}

public sealed partial class EltadorWorldApi
{
    private int _clears;
    private int _updateBlocks;

    public int Clears => _clears;
    public int UpdateBlocks => _updateBlocks;
    public ConcurrentDictionary<ModelEntityId, mat4> ModelInstances { get; } = new();
    public ConcurrentBag<uint> RemovedModels { get; } = new();
    public ConcurrentDictionary<int, SoundSourceParams> Sounds { get; } = new();
    /// <summary>
    /// The lights whose screenspace icon is shown, and whether it is shown as interactive.
    /// </summary>
    public ConcurrentDictionary<uint, bool> ShownLightIcons { get; } = new();

    public EltadorResult ClearWorld()
    {
        Interlocked.Increment(ref _clears);
        ModelInstances.Clear();
        Lights.Clear();
        Sounds.Clear();
        ShownLightIcons.Clear();
        return EltadorResult.Success;
    }

    public EltadorResult BeginUpdateWorld() => EltadorResult.Success;

    public EltadorResult EndUpdateWorld()
    {
        Interlocked.Increment(ref _updateBlocks);
        return EltadorResult.Success;
    }

    public EltadorResult AddModelInstances((ModelEntityId Id, ModelInstanceParams Params)[] instances, out EltadorResult[] results)
    {
        results = instances.Select(i => ModelInstances.TryAdd(i.Id, i.Params.Transform) ? EltadorResult.Success : EltadorResult.InvalidId).ToArray();
        return EltadorResult.Success;
    }

    public EltadorResult RemoveModelInstances(ModelEntityId[] ids, out EltadorResult[] results)
    {
        results = ids.Select(id => ModelInstances.TryRemove(id, out _) ? EltadorResult.Success : EltadorResult.kObjectDoesNotExist).ToArray();
        return EltadorResult.Success;
    }

    public EltadorResult RemoveModel(uint modelId)
    {
        RemovedModels.Add(modelId);
        return EltadorResult.Success;
    }

    public EltadorResult Eltador_ShowLights(IEnumerable<uint> lightIds, bool isInteractive, bool flushGpu)
    {
        foreach (var id in lightIds)
            ShownLightIcons[id] = isInteractive;
        return EltadorResult.Success;
    }

    public EltadorResult Eltador_HideLights(IEnumerable<uint> lightIds)
    {
        foreach (var id in lightIds)
            ShownLightIcons.TryRemove(id, out _);
        return EltadorResult.Success;
    }

    public EltadorResult AddSoundSource(SoundSourceParams sound) =>
        Sounds.TryAdd(sound.id, sound) ? EltadorResult.Success : EltadorResult.InvalidId;

    public EltadorResult UpdateSoundSource(SoundSourceParams sound)
    {
        if (!Sounds.ContainsKey(sound.id))
            return EltadorResult.ErrSoundSourceNotExisting;
        Sounds[sound.id] = sound;
        return EltadorResult.Success;
    }

    public EltadorResult RemoveSoundSource(int soundId) =>
        Sounds.TryRemove(soundId, out _) ? EltadorResult.Success : EltadorResult.ErrSoundSourceNotExisting;
}
