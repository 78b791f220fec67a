// Stands in for the host renderer's entity-group API: it keeps the groups and their members.
using System.Collections.Concurrent;

namespace Eltador.RendererApi;

public interface IEltadorEntityGroupApi
{
    EltadorResult CreateEntityGroup(int groupId);
    BatchResult AddModelInstancesToEntityGroup(int groupId, ModelEntityId[] ids, ref BatchResultEntry[] results);
    BatchResult RemoveModelInstancesFromEntityGroup(int groupId, ModelEntityId[] ids, ref BatchResultEntry[] results);
    EltadorResult RemoveModelInstancesFromEntityGroup(int groupId, IEnumerable<ModelEntityId> ids, out EltadorResult[] results);
    BatchResult AddPlaceholderInstancesToEntityGroup(int groupId, ModelEntityId[] ids, ref BatchResultEntry[] results);
    EltadorResult AddPlaceholderInstancesToEntityGroup(int groupId, IEnumerable<ModelEntityId> ids, out EltadorResult[] results);
    BatchResult RemovePlaceholderInstancesFromEntityGroup(int groupId, ModelEntityId[] ids, ref BatchResultEntry[] results);
    EltadorResult RemovePlaceholderInstancesFromEntityGroup(int groupId, IEnumerable<ModelEntityId> ids, out EltadorResult[] results);
}

public sealed class EltadorEntityGroupApi : IEltadorEntityGroupApi
{
    /// <summary>
    /// Each group's members: model instances under Geometry, placeholder instances under Placeholder.
    /// </summary>
    public ConcurrentDictionary<int, HashSet<(SceneEntityType, ModelEntityId)>> Groups { get; } = new();

    public EltadorResult CreateEntityGroup(int groupId) =>
        Groups.TryAdd(groupId, new()) ? EltadorResult.Success : EltadorResult.EntityGroupIdInUse;

    public BatchResult AddModelInstancesToEntityGroup(int groupId, ModelEntityId[] ids, ref BatchResultEntry[] results) =>
        Batch(Change(groupId, SceneEntityType.Geometry, ids, add: true), ref results);

    public BatchResult RemoveModelInstancesFromEntityGroup(int groupId, ModelEntityId[] ids, ref BatchResultEntry[] results) =>
        Batch(Change(groupId, SceneEntityType.Geometry, ids, add: false), ref results);

    public EltadorResult RemoveModelInstancesFromEntityGroup(int groupId, IEnumerable<ModelEntityId> ids, out EltadorResult[] results) =>
        Results(results = Change(groupId, SceneEntityType.Geometry, ids, add: false));

    public BatchResult AddPlaceholderInstancesToEntityGroup(int groupId, ModelEntityId[] ids, ref BatchResultEntry[] results) =>
        Batch(Change(groupId, SceneEntityType.Placeholder, ids, add: true), ref results);

    public EltadorResult AddPlaceholderInstancesToEntityGroup(int groupId, IEnumerable<ModelEntityId> ids, out EltadorResult[] results) =>
        Results(results = Change(groupId, SceneEntityType.Placeholder, ids, add: true));

    public BatchResult RemovePlaceholderInstancesFromEntityGroup(int groupId, ModelEntityId[] ids, ref BatchResultEntry[] results) =>
        Batch(Change(groupId, SceneEntityType.Placeholder, ids, add: false), ref results);

    public EltadorResult RemovePlaceholderInstancesFromEntityGroup(int groupId, IEnumerable<ModelEntityId> ids, out EltadorResult[] results) =>
        Results(results = Change(groupId, SceneEntityType.Placeholder, ids, add: false));

    private EltadorResult[] Change(int groupId, SceneEntityType entityType, IEnumerable<ModelEntityId> ids, bool add)
    {
        if (!Groups.TryGetValue(groupId, out var group))
            return ids.Select(_ => EltadorResult.InvalidId).ToArray();
        // Adding a member that is already present counts as done: the scene re-adds an
        // interactive instance to its group on every move.
        lock (group)
            return ids.Select(id =>
            {
                if (add)
                {
                    group.Add((entityType, id));
                    return EltadorResult.Success;
                }
                return group.Remove((entityType, id)) ? EltadorResult.Success : EltadorResult.EntityAlreadyRemoved;
            }).ToArray();
    }

    private static BatchResult Batch(EltadorResult[] results, ref BatchResultEntry[] entries)
    {
        // A batch counts removing an instance that is not a member as done.
        entries = results.Select(r => new BatchResultEntry { Status = r is EltadorResult.Success or EltadorResult.EntityAlreadyRemoved ? BatchResult.AllSuccessful : BatchResult.SomeFailed }).ToArray();
        return entries.All(e => e.Status == BatchResult.AllSuccessful) ? BatchResult.AllSuccessful : BatchResult.SomeFailed;
    }

    private static EltadorResult Results(EltadorResult[] results) =>
        results.All(r => r == EltadorResult.Success) ? EltadorResult.Success : EltadorResult.OkWithWarnings;
}
