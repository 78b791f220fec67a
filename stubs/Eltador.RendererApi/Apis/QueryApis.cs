// Stands in for the host renderer's intersection and bounding-box queries. Without model geometry it works on the
// instance positions it holds: a box spans the positions of the requested instances, and two instances intersect
// when their positions lie closer than IntersectionDistance.
using System.Collections.Concurrent;
using System.Runtime.InteropServices;
using GlmSharp;

namespace Eltador.RendererApi;

public interface IEltadorIntersectionApi
{
    EltadorResult SendIntersectionQuery(Guid queryId, List<ModelEntityId> modelInstances, List<ModelEntityId> placeholderInstances, bool includeModels, bool includePlaceholders);
    EltadorResult RegisterCallbackIntersectionQueryResult(IntersectionQueryResultCallback callback);
}

public interface IEltadorBoundingBoxApi
{
    EltadorResult RegisterCallbackEntityBoundingBox(BoundingBoxCallback callback);
    EltadorResult RequestBoundingBox(SceneEntityType entityType, uint[] instanceIds);
}

public sealed class EltadorIntersectionApi(EltadorWorldApi world, EltadorPlaceholderApi placeholders) : IEltadorIntersectionApi
{
    private readonly ConcurrentQueue<(Guid, ModelEntityId[], ModelEntityId[])> _pending = new();
    private readonly List<nint> _lastAnswer = [];

    public float IntersectionDistance { get; set; } = 0.5f;

    /// <summary>
    /// The query is answered at the next callback registration, as the renderer answers it in its next frame.
    /// </summary>
    public EltadorResult SendIntersectionQuery(Guid queryId, List<ModelEntityId> modelInstances, List<ModelEntityId> placeholderInstances, bool includeModels, bool includePlaceholders)
    {
        // The query names instances by entity type and instance id.
        var queried = modelInstances.Concat(placeholderInstances).Select(i => i.InstanceId).ToHashSet();
        var positions = Positions().ToArray();
        var queriedPositions = positions.Where(p => queried.Contains(p.Id.InstanceId)).Select(p => p.Position).ToArray();
        ModelEntityId[] Hits(bool placeholder) => positions
            .Where(p => p.IsPlaceholder == placeholder && !queried.Contains(p.Id.InstanceId)
                && queriedPositions.Any(q => Distance(q, p.Position) < IntersectionDistance))
            .Select(p => p.Id).ToArray();
        _pending.Enqueue((queryId, includeModels ? Hits(false) : [], includePlaceholders ? Hits(true) : []));
        return EltadorResult.Success;
    }

    public EltadorResult RegisterCallbackIntersectionQueryResult(IntersectionQueryResultCallback callback)
    {
        // The id lists of an answer stay valid until the next answer, as the reader copies them after the callback.
        lock (_lastAnswer)
        {
            _lastAnswer.ForEach(Marshal.FreeHGlobal);
            _lastAnswer.Clear();
        }
        while (_pending.TryDequeue(out var query))
        {
            var (queryId, models, placeholders) = query;
            var modelMemory = ToMemory(models);
            var placeholderMemory = ToMemory(placeholders);
            var result = Marshal.AllocHGlobal(Marshal.SizeOf<IntersectionQueryResult>());
            try
            {
                Marshal.StructureToPtr(new IntersectionQueryResult
                {
                    Result = EltadorResult.Success,
                    ModelInstanceCount = (uint)models.Length,
                    ModelInstanceIds = modelMemory,
                    PlaceholderInstanceCount = (uint)placeholders.Length,
                    PlaceholderInstanceIds = placeholderMemory,
                }, result, false);
                callback(queryId, result);
            }
            finally
            {
                Marshal.FreeHGlobal(result);
                lock (_lastAnswer)
                    _lastAnswer.AddRange([modelMemory, placeholderMemory]);
            }
        }
        return EltadorResult.Success;
    }

    private IEnumerable<(ModelEntityId Id, vec3 Position, bool IsPlaceholder)> Positions() =>
        world.ModelInstances.Select(i => (i.Key, i.Value.Column3.xyz, false))
            .Concat(placeholders.Instances.Select(i => (i.Key, new vec3(i.Value.Transformation.Translation), true)));

    private static float Distance(vec3 a, vec3 b) => MathF.Sqrt((a.x - b.x) * (a.x - b.x) + (a.y - b.y) * (a.y - b.y) + (a.z - b.z) * (a.z - b.z));

    private static nint ToMemory(ModelEntityId[] ids)
    {
        var size = Marshal.SizeOf<ModelEntityId>();
        var memory = Marshal.AllocHGlobal(Math.Max(1, ids.Length * size));
        for (var i = 0; i < ids.Length; i++)
            Marshal.StructureToPtr(ids[i], memory + i * size, false);
        return memory;
    }
}

public sealed class EltadorBoundingBoxApi(EltadorWorldApi world, EltadorPlaceholderApi placeholders) : IEltadorBoundingBoxApi
{
    private BoundingBoxCallback? _callback;

    public EltadorResult RegisterCallbackEntityBoundingBox(BoundingBoxCallback callback)
    {
        _callback = callback;
        return EltadorResult.Success;
    }

    public EltadorResult RequestBoundingBox(SceneEntityType entityType, uint[] instanceIds)
    {
        var positions = (entityType == SceneEntityType.PlaceholderModelInstances
                ? placeholders.Instances.Select(i => (i.Key.InstanceId, new vec3(i.Value.Transformation.Translation)))
                : world.ModelInstances.Select(i => (i.Key.InstanceId, i.Value.Column3.xyz)))
            .Where(p => instanceIds.Contains(p.Item1)).Select(p => p.Item2).ToArray();
        // No known instance gives an empty box at the origin.
        var box = positions.Length == 0 ? default : new BoundingBox
        {
            Min = new vec3(positions.Min(p => p.x), positions.Min(p => p.y), positions.Min(p => p.z)),
            Max = new vec3(positions.Max(p => p.x), positions.Max(p => p.y), positions.Max(p => p.z)),
        };
        _callback?.Invoke(entityType, box);
        return positions.Length == 0 ? EltadorResult.InvalidId : EltadorResult.Success;
    }
}
