// Stands in for the host renderer's interaction API: it keeps the interaction modes, highlights and placement
// settings it is given, and holds the registered callbacks so that the user's mouse input can be played back.
using System.Collections.Concurrent;
using System.Runtime.InteropServices;
using GlmSharp;
using static Eltador.RendererApi.EltadorAPI;

namespace Eltador.RendererApi;

public interface IEltadorInteractionApi
{
    EltadorResult EnterSceneInteractionMode();
    EltadorResult LeaveSceneInteractionMode();
    EltadorResult EnterDragAreaSelectionMode();
    EltadorResult LeaveDragAreaSelectionMode();
    EltadorResult EnterMultiAssetPlacementMode();
    EltadorResult LeaveMultiAssetPlacementMode();
    EltadorResult EnterSingleAssetPlacementMode(uint placeholderId);
    EltadorResult LeaveSingleAssetPlacementMode();
    EltadorResult EnterGroupTranslationMode(int entityGroupId);
    EltadorResult LeaveGroupTranslationMode();
    EltadorResult CancelGroupTranslation();
    EltadorResult SetRectangleSelectionWidth(float width);
    EltadorResult SetAssetAreaSelectionMethod(MultiAssetPlacementAreaSelectionMethod method);
    EltadorResult SetBrushRadius(float radius);
    EltadorResult ClearMultiAssetPlacementSelectionArea();
    EltadorResult SetEntityHighlights(SceneEntityType entityType, ModelEntityId[] ids, IVisualEffect effect, ref EltadorResult[] results);
    EltadorResult RemoveEntityHighlights(SceneEntityType entityType, ModelEntityId[] ids, ref EltadorResult[] results);
    EltadorResult SetOnEntityInteractionCallback(SceneEntityType entityType, int entityGroupId, uint keyboardChanges, EntityInteractionCallback callback, out IDisposable registration);
    EltadorResult SetOnEntityInteractionCallbackExtended(SceneEntityType entityType, int entityGroupId, uint keyboardChanges, bool ignoreOcclusion, EntityInteractionCallback? callback, out IDisposable registration);
    EltadorResult SetOnDragSelectionUpdateCallback(SceneEntityType entityType, int entityGroupId, uint keyboardChanges, DragSelectionUpdateCallback callback, out IDisposable registration);
    EltadorResult SetOnPlaceholderPlacedCallback(PlaceholderPlacedCallback callback, out IDisposable registration);
    EltadorResult SetOnAreaSelectionStateChangedCallback(Action<bool> callback, out IDisposable registration);
    EltadorResult SetOnAreaSelectionChangedCallback(Action callback, out IDisposable registration);
    EltadorResult SetGroupTranslationCallback(GroupTranslationCallback callback, out IDisposable registration);
    EltadorResult SetInvalidSurfaceClickCallback(Action callback, out IDisposable registration);
    EltadorResult SetMouseMoveAfterInvalidSurfaceClickCallback(Action callback, out IDisposable registration);
}

public sealed class EltadorInteractionApi : IEltadorInteractionApi
{
    private readonly ConcurrentDictionary<SceneEntityType, EntityInteractionCallback> _mouse = new();
    private readonly ConcurrentDictionary<SceneEntityType, DragSelectionUpdateCallback> _drag = new();
    private PlaceholderPlacedCallback? _placed;
    private Action<bool>? _areaState;
    private GroupTranslationCallback? _groupTranslation;

    public bool IsInSceneInteractionMode { get; private set; }
    public bool IsInDragAreaSelectionMode { get; private set; }
    public bool IsInMultiAssetPlacementMode { get; private set; }
    public uint? SingleAssetPlacementModel { get; private set; }
    public int? GroupTranslationGroup { get; private set; }
    public int GroupTranslationCancels { get; private set; }
    public float RectangleSelectionWidth { get; private set; }
    public MultiAssetPlacementAreaSelectionMethod AreaSelectionMethod { get; private set; }
    public float BrushRadius { get; private set; }
    public ConcurrentDictionary<(SceneEntityType, ModelEntityId), IVisualEffect> Highlights { get; } = new();
    /// <summary>
    /// Whether a scene has registered its callbacks (the group-translation one is registered last).
    /// </summary>
    public bool HasCallbacks => _groupTranslation is not null;

    public EltadorResult EnterSceneInteractionMode() => Set(() => IsInSceneInteractionMode = true);
    public EltadorResult LeaveSceneInteractionMode() => Set(() => IsInSceneInteractionMode = false);
    public EltadorResult EnterDragAreaSelectionMode() => Set(() => IsInDragAreaSelectionMode = true);

    public EltadorResult LeaveDragAreaSelectionMode()
    {
        if (!IsInDragAreaSelectionMode)
            return EltadorResult.DragSelectNotActive;
        return Set(() => IsInDragAreaSelectionMode = false);
    }

    public EltadorResult EnterMultiAssetPlacementMode() => Set(() => IsInMultiAssetPlacementMode = true);
    public EltadorResult LeaveMultiAssetPlacementMode() => Set(() => IsInMultiAssetPlacementMode = false);
    public EltadorResult EnterSingleAssetPlacementMode(uint placeholderId) => Set(() => SingleAssetPlacementModel = placeholderId);
    public EltadorResult LeaveSingleAssetPlacementMode() => Set(() => SingleAssetPlacementModel = null);
    public EltadorResult EnterGroupTranslationMode(int entityGroupId) => Set(() => GroupTranslationGroup = entityGroupId);
    public EltadorResult LeaveGroupTranslationMode() => Set(() => GroupTranslationGroup = null);
    public EltadorResult CancelGroupTranslation() => Set(() => GroupTranslationCancels++);
    public EltadorResult SetRectangleSelectionWidth(float width) => Set(() => RectangleSelectionWidth = width);
    public EltadorResult SetAssetAreaSelectionMethod(MultiAssetPlacementAreaSelectionMethod method) => Set(() => AreaSelectionMethod = method);
    public EltadorResult SetBrushRadius(float radius) => Set(() => BrushRadius = radius);
    public EltadorResult ClearMultiAssetPlacementSelectionArea() => Set(() => _areaState?.Invoke(false));

    public EltadorResult SetEntityHighlights(SceneEntityType entityType, ModelEntityId[] ids, IVisualEffect effect, ref EltadorResult[] results)
    {
        foreach (var id in ids)
            Highlights[(entityType, id)] = effect;
        results = ids.Select(_ => EltadorResult.Success).ToArray();
        return EltadorResult.Success;
    }

    public EltadorResult RemoveEntityHighlights(SceneEntityType entityType, ModelEntityId[] ids, ref EltadorResult[] results)
    {
        foreach (var id in ids)
            Highlights.TryRemove((entityType, id), out _);
        results = ids.Select(_ => EltadorResult.Success).ToArray();
        return EltadorResult.Success;
    }

    public EltadorResult SetOnEntityInteractionCallback(SceneEntityType entityType, int entityGroupId, uint keyboardChanges, EntityInteractionCallback callback, out IDisposable registration) =>
        SetOnEntityInteractionCallbackExtended(entityType, entityGroupId, keyboardChanges, false, callback, out registration);

    public EltadorResult SetOnEntityInteractionCallbackExtended(SceneEntityType entityType, int entityGroupId, uint keyboardChanges, bool ignoreOcclusion, EntityInteractionCallback? callback, out IDisposable registration)
    {
        if (callback is null)
            _mouse.TryRemove(entityType, out _);
        else
            _mouse[entityType] = callback;
        registration = new Registration(() => _mouse.TryRemove(entityType, out _));
        return EltadorResult.Success;
    }

    public EltadorResult SetOnDragSelectionUpdateCallback(SceneEntityType entityType, int entityGroupId, uint keyboardChanges, DragSelectionUpdateCallback callback, out IDisposable registration)
    {
        _drag[entityType] = callback;
        registration = new Registration(() => _drag.TryRemove(entityType, out _));
        return EltadorResult.Success;
    }

    public EltadorResult SetOnPlaceholderPlacedCallback(PlaceholderPlacedCallback callback, out IDisposable registration)
    {
        _placed = callback;
        registration = new Registration(() => _placed = null);
        return EltadorResult.Success;
    }

    public EltadorResult SetOnAreaSelectionStateChangedCallback(Action<bool> callback, out IDisposable registration)
    {
        _areaState = callback;
        registration = new Registration(() => _areaState = null);
        return EltadorResult.Success;
    }

    public EltadorResult SetOnAreaSelectionChangedCallback(Action callback, out IDisposable registration) =>
        Ignore(out registration);

    public EltadorResult SetGroupTranslationCallback(GroupTranslationCallback callback, out IDisposable registration)
    {
        _groupTranslation = callback;
        registration = new Registration(() => _groupTranslation = null);
        return EltadorResult.Success;
    }

    public EltadorResult SetInvalidSurfaceClickCallback(Action callback, out IDisposable registration) => Ignore(out registration);

    public EltadorResult SetMouseMoveAfterInvalidSurfaceClickCallback(Action callback, out IDisposable registration) => Ignore(out registration);

    /// <summary>
    /// Plays back a mouse event on an entity, as the callback registered for its type receives it.
    /// </summary>
    public void RaiseMouse(SceneEntityType entityType, ModelEntityId id, EntityInteractionEventKind change)
    {
        var parameters = new EntityMouseInteractionParams();
        if (_mouse.TryGetValue(entityType, out var callback))
            callback(entityType, id.ModelId, id.InstanceId, change, ref parameters);
    }

    /// <summary>
    /// Plays back one step of a drag selection: each registered entity type is told its selected ids, in the order
    /// the types were registered.
    /// </summary>
    public void RaiseDragSelection(ScreenAreaSelectionEvent selectionEvent, IReadOnlyDictionary<SceneEntityType, ModelEntityId[]> selected)
    {
        foreach (var (entityType, callback) in _drag.OrderBy(d => d.Key))
        {
            var ids = selected.GetValueOrDefault(entityType) ?? [];
            var size = Marshal.SizeOf<ModelEntityId>();
            var memory = Marshal.AllocHGlobal(Math.Max(1, ids.Length * size));
            try
            {
                for (var i = 0; i < ids.Length; i++)
                    Marshal.StructureToPtr(ids[i], memory + i * size, false);
                callback(selectionEvent, ids.Length, memory);
            }
            finally
            {
                Marshal.FreeHGlobal(memory);
            }
        }
    }

    /// <summary>
    /// Plays back the user placing an instance of the placeholder in single-asset placement mode.
    /// </summary>
    public void RaisePlaced(mat4 transformation)
    {
        var placeholderId = SingleAssetPlacementModel ?? throw new InvalidOperationException("Not in single-asset placement mode.");
        _placed?.Invoke(placeholderId, 1, new PlaceholderTransformation
        {
            RotationScale = [transformation.m00, transformation.m01, transformation.m02, transformation.m10, transformation.m11, transformation.m12, transformation.m20, transformation.m21, transformation.m22],
            Translation = [transformation.m30, transformation.m31, transformation.m32],
        });
    }

    /// <summary>
    /// Plays back the user selecting (or clearing) an area in multi-asset placement mode.
    /// </summary>
    public void RaiseAreaSelected(bool isActive) => _areaState?.Invoke(isActive);

    /// <summary>
    /// Plays back one step of a group translation; the translation is the total since the drag started.
    /// </summary>
    public void RaiseGroupTranslation(GroupDragState state, vec3 translation) => _groupTranslation?.Invoke(state, ref translation);

    private static EltadorResult Set(Action change)
    {
        change();
        return EltadorResult.Success;
    }

    private static EltadorResult Ignore(out IDisposable registration)
    {
        registration = new Registration(() => { });
        return EltadorResult.Success;
    }
}
