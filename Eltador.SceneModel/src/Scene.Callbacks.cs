/*
 * Connects the scene to renderer callbacks and schedules renderer work for it. Interaction-state
 * updates, such as interactivity and light icons, pass through NonWorldUpdate. That method keeps
 * only live items, then either defers them to a pending list while _batchDepth is above zero or
 * applies them at once under the proxy's InstanceUpdateLock. Mouse, drag-selection and placeholder
 * callbacks map renderer IDs back to scene items through _itemLookup and _interactiveLightLookup,
 * and drive event-args objects held in fields until they are completed, cancelled or replaced.
 * Updates are queued per Eltador proxy as tasks paired with their owning scene: the first one
 * waits for the renderer load, and each completion starts the next pending head.
 */
using System.Runtime.CompilerServices;
using System.ComponentModel;
using System.Collections;
using System.Collections.Concurrent;
using System.Collections.Immutable;
using Eltador.RendererApi;
using GlmSharp;
using ImmutableCollections;

namespace Eltador.SceneModel;

public partial class Scene : INotifyPropertyChanged, IAsyncDisposable, IDisposable
{
    /// <summary>
    /// Reconciles the renderer's edit mode (_placeholderEditRendererState) with the requested one
    /// (_placeholderEditState). Equal states return at once. Otherwise the renderer first leaves
    /// any current mode and then enters the new one, so switching from one item to another is a
    /// leave followed by an enter. When no placeholder API is available nothing changes, the states
    /// stay unequal, and the next call tries again.
    /// </summary>
    private void UpdatePlaceholderEditMode()
    {
        if (_placeholderEditRendererState == _placeholderEditState)
        {
            // State is already up to date.
            return;
        }

        using var scope = _eltador.BeginApiScope();
        if (!scope.TryGetPlaceholderApi(out var api))
        {
            // Try next time.
            return;
        }

        // The leave also runs when the requested state is null, which is how edit mode is turned
        // off.
        if (_placeholderEditRendererState is not null)
        {
            GetLogger(LogArea.Interaction)?.Invoke("Leaving placeholder edit mode", [_placeholderEditRendererState.Value.Item]);
            LeavePlaceholderEditModeInRenderer(api);
        }

        // Only a requested state whose item has a renderer instance ID is entered. Otherwise the
        // renderer state stays null and differs from the request, so later calls retry.
        if (_placeholderEditState is { Item: { RendererInstanceID: { } instanceId }, Gizmo: var gizmo } editState)
        {
            // Check if the relevant model has already been released as placeholder,
            // then it will be updated the next time an update loop occurs.
            // Edit mode is entered only while the item is live (a hidden item is not) and its model
            // is a PlaceholderModel. In any other case _placeholderEditRendererState stays null, so
            // a later update loop retries.
            if (!_modelInstances.TryGetValue(editState.Item, out var liveInstance) || _modelTypes[liveInstance.ModelKey] != typeof(PlaceholderModel))
            {
                // Any previous mode has already been left at this point, so the renderer stays out
                // of edit mode until a later call succeeds.
                return;
            }
            var itemModelKey = liveInstance.ModelKey;

            GetLogger(LogArea.Interaction)?.Invoke("Entering placeholder edit mode", [editState.Item]);
            // The model's renderer ID comes from the live instance's model key. The renderer state
            // is recorded only after the enter call has returned.
            Verify(api.EnterPlaceholderEditMode(_modelRendererIds[itemModelKey], instanceId, gizmo));
            _placeholderEditRendererState = editState;
        }
    }

    /// <summary>
    /// Shared leave step. Clearing the recorded state after the renderer call makes the next
    /// equality check in UpdatePlaceholderEditMode compare against null.
    /// </summary>
    private void LeavePlaceholderEditModeInRenderer(IEltadorPlaceholderApi placeholderApi)
    {
        Verify(placeholderApi.LeavePlaceholderEditMode());
        _placeholderEditRendererState = null;
    }

    /// <summary>
    /// The indexer throws KeyNotFoundException for an item without a live model instance. The items
    /// reaching it from UpdateIsInteractiveInternal were already filtered to _modelInstances keys
    /// by NonWorldUpdate.
    /// </summary>
    private object LiveModelKey(VisualSceneItem item) =>
        _modelInstances[item].ModelKey;

    /// <summary>
    /// Maps each of the three model types to the renderer update category it affects. The checks
    /// compare exact Type equality, so any other type, including a subclass of these three, throws
    /// ArgumentException.
    /// </summary>
    private static RendererUpdateCategories ModelTypeToUpdateChangeFlag(Type type)
    {
        if (type == typeof(RenderModel))
        {
            return RendererUpdateCategories.RenderModelInstances;
        }

        if (type == typeof(RPCModel))
        {
            return RendererUpdateCategories.RPCs;
        }

        if (type == typeof(PlaceholderModel))
        {
            return RendererUpdateCategories.PlaceholderModelInstances;
        }

        throw new ArgumentException("Unknown type", nameof(type));
    }

    /// <summary>
    /// Returns null when there is nothing to apply or when the items were deferred to
    /// _pendingIsInteractiveUpdates during a batch. Otherwise it returns the entity-group errors,
    /// or null if there were none. Only items with a live model instance take part.
    /// </summary>
    public AggregateException UpdateIsInteractive(ICollection<VisualSceneItem> items) =>
        NonWorldUpdate
        (
            items: items,
            liveItems: _modelInstances.Keys,
            pendingItems: _pendingIsInteractiveUpdates,
            applyFunc: UpdateIsInteractiveInternal
        );

    /// <summary>
    /// Shared gate for updates that change interaction state rather than the world. It throws when
    /// the scene is disposed, and returns null without work for an empty collection, a headless
    /// scene or an inactive scene. Filtering, the batch check and applyFunc all run under the
    /// proxy's InstanceUpdateLock, so these updates do not interleave with other code holding that
    /// lock.
    /// </summary>
    private AggregateException NonWorldUpdate<T>
    (
        ICollection<T> items,
        ICollection<T> liveItems,
        List<T> pendingItems,
        Func<IEnumerable<T>, AggregateException> applyFunc
    )
    where T : SceneItem
    {
        ObjectDisposedException.ThrowIf(IsDisposed, this);
        if (items.Count == 0 || IsHeadless || !IsActiveScene)
        {
            return null;
        }
        lock (GetOrCreateEltadorProxy().InstanceUpdateLock)
        {
            // Keeps input order. For example, items {A, B, C} with only A and C live gives [A, C].
            var liveItemsArray = items.Where(liveItems.Contains).ToArray();
            // The pending list serves as its own lock, guarding the append against concurrent use
            // of the list.
            lock (pendingItems)
            {
                // Inside a batch the filtered items are only recorded. AddRange does not remove
                // duplicates, so an item updated twice in one batch is listed twice.
                if (_batchDepth > 0)
                {
                    pendingItems.AddRange(liveItemsArray);
                    return null;
                }
            }
            // Applied outside the pending-list lock but still inside InstanceUpdateLock.
            return applyFunc(liveItemsArray);
        }
    }

    /// <summary>
    /// Adds each live item to the interaction entity group or removes it, based on its current
    /// IsInteractive value. Calls are grouped per model type because render/RPC instances and
    /// placeholder instances use different add and remove calls. Items of any other model type are
    /// grouped but get no call. Errors from every group are collected instead of stopping at the
    /// first.
    /// </summary>
    private AggregateException UpdateIsInteractiveInternal(IEnumerable<VisualSceneItem> liveItems)
    {
        using var apiScope = _eltador.BeginApiScope();
        if (!apiScope.TryGetEntityGroupApi(out var api))
        {
            return new AggregateException(
                new SceneModelException("Could not acquire interaction API.").WithCapturedStack());
        }

        var errors = new List<Exception>();

        // Iterate over the changed items by model type
        foreach (var modelTypeGroup in liveItems.GroupBy(item => _modelTypes[LiveModelKey(item)], item => item))
        {
            BatchResult batchResult;
            // Starts empty so DoCommonErrorChecking can always read it. Each API call receives it
            // by ref and may replace it with per-entity results.
            BatchResultEntry[] results = [];

            // ToLookup returns an empty sequence for a missing key. A group with only interactive
            // items therefore yields an empty removedEntities array and skips the remove call.
            var isInteractiveGroup = modelTypeGroup.ToLookup(i => i.IsInteractive);
            var addedEntities = isInteractiveGroup[true].Select(VisualSceneItemToEntity).ToArray();
            var removedEntities = isInteractiveGroup[false].Select(VisualSceneItemToEntity).ToArray();

            // Reads batchResult and results from the most recent API call. On failure it adds one
            // overall error plus one per failing entry; for example, a partial failure with two
            // failing entries adds three exceptions.
            void DoCommonErrorChecking()
            {
                if (batchResult is not BatchResult.AllSuccessful)
                {
                    errors.Add(new SceneModelException($"Could not update entity group: {batchResult}")
                        .WithCapturedStack());
                    errors.AddRange(results.Where(r => r.Status is not BatchResult.AllSuccessful)
                        .Select(r => new SceneModelException($"Could not update entity group: {r.Status}")
                            .WithCapturedStack()));
                }
            }

            // RenderModel and RPCModel instances share the model-instance add and remove calls.
            if (modelTypeGroup.Key == typeof(RenderModel) || modelTypeGroup.Key == typeof(RPCModel))
            {
                // Render model instance
                if (addedEntities.Length > 0)
                {
                    // For everything that is interactive, add to interaction group
                    GetLogger(LogArea.Interaction)?.Invoke($"Adding {addedEntities.Length} render instances to selection group", isInteractiveGroup[true]);
                    // The add's per-entity results come back through results, which the remove
                    // call below reuses.
                    batchResult = api.AddModelInstancesToEntityGroup(InteractionEntityGroupId, addedEntities, ref results);
                    DoCommonErrorChecking();
                }
                if (removedEntities.Length > 0)
                {
                    // For everything else, remove from interaction group
                    GetLogger(LogArea.Interaction)?.Invoke($"Removing {removedEntities.Length} render instances from selection group", isInteractiveGroup[false]);
                    batchResult = api.RemoveModelInstancesFromEntityGroup(InteractionEntityGroupId, removedEntities, ref results);
                    DoCommonErrorChecking();
                }
            }
            else if (modelTypeGroup.Key == typeof(PlaceholderModel))
            {
                // Placeholder instance
                if (addedEntities.Length > 0)
                {
                    // For everything that is interactive, add to interaction group
                    GetLogger(LogArea.Interaction)?.Invoke($"Adding {addedEntities.Length} placeholder instances to selection group", isInteractiveGroup[true]);
                    batchResult = api.AddPlaceholderInstancesToEntityGroup(InteractionEntityGroupId, addedEntities, ref results);
                    DoCommonErrorChecking();
                }
                if (removedEntities.Length > 0)
                {
                    // For everything else, remove from interaction group
                    GetLogger(LogArea.Interaction)?.Invoke($"Removing {removedEntities.Length} placeholder instances from selection group", isInteractiveGroup[false]);
                    batchResult = api.RemovePlaceholderInstancesFromEntityGroup(InteractionEntityGroupId, removedEntities, ref results);
                    DoCommonErrorChecking();
                }
            }
        }

        // Null means no errors, matching the null that NonWorldUpdate returns for skipped or
        // deferred work.
        return errors.Count > 0 ? new AggregateException(errors) : null;
    }

    /// <summary>
    /// Live lights are the SingleLightItem keys of _lightProviderInstances. They are copied into a
    /// HashSet on each call so the membership filter in NonWorldUpdate is cheap.
    /// </summary>
    public AggregateException UpdateLightScreenspaceIcons(ICollection<SingleLightItem> items) =>
        NonWorldUpdate
        (
            items: items,
            liveItems: _lightProviderInstances.Keys.OfType<SingleLightItem>().ToHashSet(),
            pendingItems: _pendingLightIconUpdates,
            applyFunc: UpdateLightScreenspaceIconsInternal
        );

    /// <summary>
    /// Syncs screenspace light icons. Lights with a non-null ScreenspaceIconStatus are shown if not
    /// yet in _shownLightIcons, get their effects updated, and have each icon status applied. The
    /// remaining lights are hidden and removed from _shownLightIcons. Only lights present in
    /// _interactiveLightLookup are considered.
    /// </summary>
    private AggregateException UpdateLightScreenspaceIconsInternal(IEnumerable<SingleLightItem> items)
    {
        var errors = new List<SceneModelException>();
        using var apiScope = _eltador.BeginApiScope();

        if (!apiScope.TryGetWorldApi(out var api))
        {
            return new AggregateException(
                new SceneModelException("Could not acquire world API.").WithCapturedStack());
        }

        // Intersect keeps the order of items and drops duplicates. Lights outside
        // _interactiveLightLookup are neither shown nor hidden.
        var lookup =
            items.Intersect(_interactiveLightLookup.Values.Cast<SingleLightItem>())
                .ToLookup(l => l.ScreenspaceIconStatus != null);
        if (lookup[true].Any())
        {
            // Except against _shownLightIcons means repeating a call does not show an already
            // shown light again.
            var itemsToShow = lookup[true].Except(_shownLightIcons).ToArray();
            if (itemsToShow.Length > 0)
            {
                // Show light effects for items that should show them and are not visible/active yet
                var byInteractive =
                    itemsToShow.ToLookup(l => l.IsInteractive, LightToId);

                if (byInteractive[true].Any())
                {
                    api.Eltador_ShowLights(byInteractive[true], true, flushGpu: true);
                }

                if (byInteractive[false].Any())
                {
                    api.Eltador_ShowLights(byInteractive[false], false, flushGpu: true);
                }

                // Recorded as shown only after both show calls, which keeps _shownLightIcons in
                // step with what was sent to the renderer.
                _shownLightIcons.UnionWith(itemsToShow);
            }

            // Update icon status
            errors.AddRange(UpdateItemEffectsInternal(null,
                lookup[true].GroupBy(
                    l => l.IsInteractive ? SceneEntityType.LightInteractive : SceneEntityType.Light)));

            // Four passes, one per status value. The combined Hovered | Selected is passed as its
            // own value, and the errors from every pass are collected.
            ApplyStatus(IconStatus.Hovered);
            ApplyStatus(IconStatus.Selected);
            ApplyStatus(IconStatus.Hovered | IconStatus.Selected);
            ApplyStatus(IconStatus.Disabled);
        }

        // Hide is sent for every light without a status, even one never shown. ExceptWith ignores
        // lights that are not in the set.
        if (lookup[false].Any())
        {
            // Hide effect for light sources that should not show them
            api.Eltador_HideLights(lookup[false].Select(LightToId));
            _shownLightIcons.ExceptWith(lookup[false]);
        }

        return errors.Count > 0 ? new AggregateException(errors) : null;

        // Precondition: the light has a renderer instance ID. The null-forgiving operator only
        // silences the compiler warning.
        uint LightToId(SingleLightItem item)
        {
            return item.RendererInstanceID!.Value;
        }

        // Applies one status to all lights that should show icons and adds any errors to the
        // shared list.
        void ApplyStatus(IconStatus status)
        {
            errors.AddRange(ApplyIconEffects(lookup[true], status));
        }
    }

    /// <summary>
    /// Builds the renderer's entity ID from the live model's renderer ID and the item's instance
    /// ID. The item needs both a live instance and an instance ID.
    /// </summary>
    private ModelEntityId VisualSceneItemToEntity(VisualSceneItem item)
    {
        return new ModelEntityId(_modelRendererIds[LiveModelKey(item)], item.RendererInstanceID!.Value);
    }

    /// <summary>
    /// Renderer callback for mouse events on an entity. All-zero IDs mean nothing was hit, and then
    /// only a Background event is forwarded, with a null item. A hit is passed to the scene hook,
    /// recorded in the item's MouseState and then passed to the item. An unknown entity is only
    /// logged.
    /// </summary>
    private void OnEntityMouseInteraction(SceneEntityType entityType, uint modelId, uint instanceId, EntityInteractionEventKind change, ref EltadorAPI.EntityMouseInteractionParams interactionParams)
    {
        var entityId = new ModelEntityId(modelId, instanceId);
        if (entityId is { InstanceId: 0, ModelId: 0 })
        {
            // "Nothing" is represented by all-zeroes, not by invalid entity IDs or their combinations.
            if (entityType == SceneEntityType.Background)
            {
                OnRendererMouseInteraction(null, change, interactionParams);
            }
            return;
        }

        InteractiveSceneItem? item;
        if (entityType == SceneEntityType.LightInteractive)
        {
            // Interactive lights are keyed by model ID alone, so the instance ID plays no part
            // here.
            _interactiveLightLookup.TryGetValue(modelId, out item);
        }
        else
        {
            _itemLookup.TryGetValue(entityId, out item);
        }

        if (item is not null)
        {
            // The scene hook runs before MouseState changes, so an override sees the state from
            // before this event.
            OnRendererMouseInteraction(item, change, interactionParams);
            // Update captured mouse state
            using (InteractiveSceneItem.MouseStateLock.EnterScope())
            {
                // Enter, Hover and click events set their flag in MouseState and Leave clears Enter
                // and Hover. Other events leave MouseState unchanged. The lock keeps read-modify-write
                // updates from different threads from interleaving.
                switch (change)
                {
                    case EntityInteractionEventKind.Enter:
                    case EntityInteractionEventKind.Hover:
                    case EntityInteractionEventKind.LeftClick:
                    case EntityInteractionEventKind.RightClick:
                        item.MouseState |= change;
                        break;
                    case EntityInteractionEventKind.Leave:
                        // Click flags survive a Leave; only Enter and Hover are cleared.
                        item.MouseState &= ~(EntityInteractionEventKind.Enter | EntityInteractionEventKind.Hover);
                        break;
                }
            }

            // The item is notified after its MouseState update and outside the lock.
            item.OnRendererMouseInteraction(change, interactionParams);
        }
        else
        {
            // Unknown entities are logged and dropped without calling any hook.
            GetLogger(LogArea.Interaction)?.Invoke($"{change} on unknown {entityType} (model {entityId.ModelId}, instance {entityId.InstanceId}).", null);
        }
    }

    /// <summary>
    /// Empty hook for derived scenes. The item is null for background events.
    /// </summary>
    protected virtual void OnRendererMouseInteraction(InteractiveSceneItem? item, EntityInteractionEventKind change,
        EltadorAPI.EntityMouseInteractionParams interactionParams)
    {
    }

    /// <summary>
    /// A drag selection starts with the geometry callback, the first one registered. Starting a new
    /// one fails the previous one with a cancellation. Updates replace the selected set of their
    /// entity type, and only a Completed event for lights, the last one registered, ends the drag.
    /// </summary>
    private void OnDragSelectionUpdated(SceneEntityType entityType, ScreenAreaSelectionEvent selectionEvent, ImmutableArray<InteractiveSceneItem> items)
    {
        GetLogger(LogArea.Interaction)?.Invoke($"Drag selection event: {selectionEvent} for {entityType}", items);
        switch (selectionEvent)
        {
            case ScreenAreaSelectionEvent.Started:
                // Only the geometry Started event creates a drag. Started for other entity types
                // does nothing, and their Updated and Completed events act only while a drag
                // exists.
                if (entityType == SceneEntityType.Geometry)
                {
                    _dragSelectEvent?.OnError(
                        new SceneModelCancellationException("A new drag select has begun.").WithCapturedStack());
                    _dragSelectEvent = new DragSelectionEventArgs();
                    OnDragSelectionStarted(_dragSelectEvent);
                }
                break;
            case ScreenAreaSelectionEvent.Completed:
                if (_dragSelectEvent is not null)
                {
                    // The hook may return null, and using with null disposes nothing. The scope
                    // covers the selection change and, for lights, the completion.
                    using var _ = OnDragSelectionUpdateReceived(_dragSelectEvent);
                    AddToSelection(entityType, items);
                    if (entityType == SceneEntityType.Light)
                    {
                        _dragSelectEvent.OnCompleted();

                        foreach (var item in _dragSelectEvent.SelectedItems)
                        {
                            // After completion each selected item is told its drag bounds no
                            // longer apply. Clearing the field then makes later Updated or
                            // Completed events without a new Started do nothing.
                            item.OnRendererDragBoundsUpdate(false);
                        }
                        _dragSelectEvent = null;
                    }
                }
                break;
            case ScreenAreaSelectionEvent.Updated:
                if (_dragSelectEvent is not null)
                {
                    using var _ = OnDragSelectionUpdateReceived(_dragSelectEvent);
                    AddToSelection(entityType, items);
                }
                break;
            default:
                // Any other selection event value throws.
                throw new NotImplementedException();
        }
    }

    protected virtual void OnDragSelectionStarted(DragSelectionEventArgs e)
    {
        DragSelectionStarted?.Invoke(this, e);
    }

    /// <summary>
    /// The default returns no scope. Overrides may return a disposable that wraps each update's
    /// selection change.
    /// </summary>
    protected virtual IDisposable? OnDragSelectionUpdateReceived(DragSelectionEventArgs e)
    {
        return null;
    }

    /// <summary>
    /// Renderer callback for a placeholder being moved. It forwards the matrix only while a
    /// transformation is in progress for this same item. The empty catch swallows any exception,
    /// including the KeyNotFoundException from an unknown ID, so nothing propagates back into the
    /// callback.
    /// </summary>
    private void OnPlaceholderTransformed(uint placeholderId, uint instanceId, mat4 transformation)
    {
        try
        {
            var item = _itemLookup[new ModelEntityId( placeholderId, instanceId )];
            GetLogger(LogArea.Interaction)?.Invoke("Placeholder transformed", [item]);
            if (_placeholderTransformationEvent is not null)
            {
                if (ReferenceEquals(item, _placeholderTransformationEvent.Item))
                {
                    _placeholderTransformationEvent.OnNext(transformation);
                }
            }
        }
        catch {}
    }

    /// <summary>
    /// Drives the lifecycle of _placeholderTransformationEvent. Started fails any previous event
    /// with a cancellation and creates a new one. Completed clears the field and finishes the event
    /// on a thread-pool task. Cancelled fails the event and clears the field. All exceptions,
    /// including the NotImplementedException for unknown values, are swallowed by the empty catch.
    /// </summary>
    private void OnPlaceholderTransformationStatusChanged(uint placeholderId, uint instanceId,
        EltadorAPI.PlaceholderTransformationOperationChange newStatus)
    {
        try
        {
            var item = _itemLookup[new ModelEntityId( placeholderId, instanceId )];
            GetLogger(LogArea.Interaction)?.Invoke($"Placeholder transformation status changed: {newStatus}", [item]);

            switch (newStatus)
            {
                case EltadorAPI.PlaceholderTransformationOperationChange.Started:
                    _placeholderTransformationEvent?.OnError(
                        new SceneModelCancellationException("A new placeholder transformtion has begun.").WithCapturedStack());
                    _placeholderTransformationEvent = new PlaceholderTransformationEventArgs(new ModelEntityId(placeholderId, instanceId), (VisualSceneItem)item, _eltador);
                    OnPlaceholderTransformStarted(_placeholderTransformationEvent);
                    break;
                case EltadorAPI.PlaceholderTransformationOperationChange.Completed:
                    if (_placeholderTransformationEvent is not null)
                    {
                        // The field is cleared before the task runs, so a Started that arrives
                        // meanwhile does not cancel the completing event.
                        var capturedEvent = _placeholderTransformationEvent;
                        _placeholderTransformationEvent = null;
                        // Runs off the callback thread: observers receive the final
                        // CurrentTransform once more, then OnCompleted.
                        Task.Run(() =>
                        {
                            capturedEvent.OnNext(capturedEvent.CurrentTransform);
                            capturedEvent.OnCompleted();
                        });
                    }

                    break;
                case EltadorAPI.PlaceholderTransformationOperationChange.Cancelled:
                    if (_placeholderTransformationEvent is not null)
                    {
                        _placeholderTransformationEvent.OnError(
                            new SceneModelCancellationException("User cancelled operation").WithCapturedStack());
                        _placeholderTransformationEvent = null;
                    }
                    break;
                default:
                    throw new NotImplementedException();
            }
        }
        catch {}
    }

    protected virtual void OnPlaceholderTransformStarted(PlaceholderTransformationEventArgs e)
    {
        PlaceholderTransformStarted?.Invoke(this, e);
    }

    protected virtual void OnGroupTranslationStarted(GroupTranslationEventArgs e)
    {
        GroupTranslationStarted?.Invoke(this, e);
    }

    /// <summary>
    /// Puts the renderer into single-asset placement for the model and returns new creation event
    /// args. The semaphore serializes calls, and any previous creation is completed first.
    /// InvalidOperationException is thrown when the interaction API was unavailable, because
    /// placeholderModel then stays null. The cast throws if the model is not a PlaceholderModel.
    /// </summary>
    public async virtual Task<PlaceholderCreationEventArgs> BeginPlaceholderCreationAsync
    (
        object modelKey,
        CancellationToken cancellation = default
    )
    {
        // Cancellation while waiting throws before the try, so Release is never called for a slot
        // that was not acquired.
        await _beginPlaceholderCreationSemaphore.WaitAsync(cancellation);

        try
        {
            _placeholderCreationEvent?.Complete();

            PlaceholderModel? placeholderModel = null;

            // The delegate sets placeholderModel only when the API is acquired; the null check
            // after the await depends on that.
            await RendererDeltaUpdateAsync(null, apiScope =>
            {
                if (apiScope.TryGetInteractionApi(out var interactionApi))
                {
                    Verify(interactionApi.EnterSingleAssetPlacementMode(_modelRendererIds[modelKey]));
                    placeholderModel = (PlaceholderModel) _models[modelKey];
                }
            }, cancellation);

            if (placeholderModel is null)
            {
                throw new InvalidOperationException("Update failed: placeholder model not assigned");
            }

            _placeholderCreationEvent =
                new PlaceholderCreationEventArgs(_eltador, _modelRendererIds[modelKey], placeholderModel);
            // The observer is subscribed before the args are returned and before the
            // property-changed notification.
            _placeholderCreationEvent.Subscribe(new PlaceholderCreationObserver(this, _placeholderCreationEvent));
            OnPropertyChanged(nameof(IsPlaceholderCreationInProgress));
            return _placeholderCreationEvent;
        }
        finally
        {
            _beginPlaceholderCreationSemaphore.Release();
        }
    }

    /// <summary>
    /// Asks the renderer for placement matrices and returns them keyed by model key. Calls are
    /// serialized by _createDistributionSemaphore. Every requested key appears in the result, with
    /// an empty array when the renderer produced no placements for that model.
    /// </summary>
    internal async Task<ImmutableDictionary<object, ImmutableArray<mat4>>> GenerateAssetDistributionAsync
    (
        IEnumerable<object> modelKeys,
        MultiAssetPlacementDistributionType distribution,
        float density,
        bool randomRotation,
        float maximumOverlap,
        CancellationToken cancellationToken
    )
    {
        await _createDistributionSemaphore.WaitAsync(cancellationToken);

        try
        {
            ImmutableDictionary<object, ImmutableArray<mat4>>? mapping = null;

            await RendererDeltaUpdateAsync(null, apiScope =>
            {
                if (apiScope.TryGetMultiAssetPlacementApi(out var placementApi))
                {
                    var entityType = SceneEntityType.Unknown;
                    // The thread ID is recorded before the renderer call and compared against in
                    // the catch.
                    var threadId = Environment.CurrentManagedThreadId;
                    try
                    {
                        Verify(placementApi.BeginAssetDistribution(distribution: distribution,
                            density: density,
                            randomRotation: randomRotation,
                            maximumOverlap: maximumOverlap, modelsApi: apiScope.GetModelsApi(),
                            out var results, in entityType));

                        // Only the first ValidItemCount entries are used; for example, a list of
                        // 64 structs with ValidItemCount 10 yields ten matrices. A duplicate key
                        // in modelKeys makes ToImmutableDictionary throw, and a key missing from
                        // _modelRendererIds throws KeyNotFoundException.
                        mapping = modelKeys.Select(key => (ModelKey: key,
                                MatrixData: results.ModelsMatrixData.TryGetValue(_modelRendererIds[key],
                                    out var matrices)
                                    // Extract matrices
                                    ? matrices.ModelsMatrixDataListStructs[..(int)matrices.ValidItemCount]
                                        .Select(placement => new ChunkedMat4(placement.ToMat4x3()).ConsolidateCopy())
                                        .ToImmutableArray()
                                    // No placement points created for this model.
                                    : [])).ToImmutableDictionary(p => p.ModelKey, p => p.MatrixData);
                        return;
                    }
                    catch
                    {
                        // An exception caught on a different thread from the one that began the
                        // call becomes OperationCanceledException. On the same thread it is
                        // rethrown unchanged.
                        if (threadId != Environment.CurrentManagedThreadId)
                        {
                            throw new OperationCanceledException();
                        }

                        throw;
                    }
                }
            }, cancellationToken);

            // mapping stays null when the placement API was unavailable, which leads to this
            // exception.
            return mapping ?? throw new SceneModelException("Internal error: no distribution result!");
        }
        finally
        {
            _createDistributionSemaphore.Release();
        }
    }

    /// <summary>
    /// Packs the rotation-scale values, read three at a time from offsets 0, 3 and 6, together with
    /// the translation into a mat4. OnPlaceholderPlaced builds the same matrix inline.
    /// </summary>
    private static mat4 ToMatrix(PlaceholderTransformation placeholderTransformation)
    {
        return new mat4
        (
            new vec3(placeholderTransformation.RotationScale),
            new vec3(placeholderTransformation.RotationScale, 3),
            new vec3(placeholderTransformation.RotationScale, 6),
            new vec3(placeholderTransformation.Translation)
        );
    }

    /// <summary>
    /// Completes any previous distribution-area session, then subscribes the new one before storing
    /// it, so OnAreaSelectionStateChanged reaches only the latest session.
    /// </summary>
    public PlaceholderDistributionEventArgs BeginPlaceholderDistribution()
    {
        _distributionAreaEventArgs?.Complete();

        var eventArgs = new PlaceholderDistributionEventArgs(this, _eltador);
        eventArgs.Subscribe(new DistributionAreaObserver(this, eventArgs));
        _distributionAreaEventArgs = eventArgs;

        return eventArgs;
    }

    private void OnPlaceholderPlaced
    (
        uint placeholderId,
        uint instanceCount,
        PlaceholderTransformation transformation
    )
    {
        // Placements reach the creation session only while it is active and only for its own
        // placeholder ID.
        if (_placeholderCreationEvent is { IsActive: true } eventArgs && eventArgs.PlaceholderId == placeholderId)
        {
            eventArgs.OnNext(new mat4
            (
                new vec3(transformation.RotationScale),
                new vec3(transformation.RotationScale, 3),
                new vec3(transformation.RotationScale, 6),
                new vec3(transformation.Translation)
            ));
        }
    }


    private void OnAreaSelectionStateChanged(bool isActive)
    {
        // With no session, the state change is dropped.
        _distributionAreaEventArgs?.OnNext(isActive);
    }

    /// <summary>
    ///  Gets the [possibly compound] item that renders as part of a model with the specified ID.
    /// </summary>
    public InteractiveSceneItem? GetItemFromModelInstanceId(ModelEntityId id) =>
        _itemLookup.GetValueOrDefault(id);

    /// <summary>
    /// Indicates whether the renderer is currently in the middle of a scene update.
    /// </summary>
    public bool IsRendererUpdating => IsUpdating(_eltador);

    /// <summary>
    /// Indicates whether this eltador instance is currently in the middle of a scene update.
    /// </summary>
    public static bool IsUpdating(IEltadorInstance eltador) => EltadorProxies.TryGetValue(eltador, out var proxy) && proxy.IsRendererUpdating;

    /// <summary>
    /// Occurs when a scene update is scheduled.
    /// </summary>
    public static event EventHandler<RendererUpdateEventArgs>? RendererUpdateStarting;

    /// <summary>
    /// Wraps updateFunc in an unstarted long-running task that is cancelled by either the caller's
    /// token or the scene's queue token. The task and its scene are appended to the proxy's shared
    /// queue, and OnUpdateCompleted starts each successor. updateFunc receives true when this scene
    /// is not the proxy's active scene at the moment the task runs.
    /// </summary>
    private Task<UpdateResult> EnqueueUpdateTask
    (
        EltadorProxy.EltadorUpdateFunction updateFunc,
        CancellationToken cancellationToken
    )
    {
        CancellationTokenSource cts;

        // The disposed check and the link to _updateQueueCts happen under one lock.
        using (_updateQueueDisposeLock.EnterScope())
        {
            ObjectDisposedException.ThrowIf(IsDisposed, this);
            cts = CancellationTokenSource.CreateLinkedTokenSource(cancellationToken, _updateQueueCts!.Token);
        }

        var task = new Task<UpdateResult>(
            () => updateFunc(!ReferenceEquals(GetOrCreateEltadorProxy().ActiveScene, this)),
            cts.Token,
            TaskCreationOptions.LongRunning);

        var updateQueue = GetOrCreateEltadorProxy().UpdateQueue;

        lock (updateQueue)
        {
            updateQueue.Enqueue((task, this));
            // Only a task entering an empty queue is started here, after the load task succeeds;
            // later ones wait for OnUpdateCompleted. If the load is cancelled or faults, or cts is
            // cancelled, the continuation does not run.
            if (updateQueue.Count == 1)
            {
                // Start the queue once the renderer has loaded.
                _eltadorLoadTask.ContinueWith(_ => StartUpdate(task), cts.Token,
                    TaskContinuationOptions.OnlyOnRanToCompletion, TaskScheduler.Current);
            }
        }

        // Given CancellationToken.None, this runs on success, fault or cancellation alike, and
        // then disposes the linked token source.
        task.ContinueWith(t =>
        {
            OnUpdateCompleted(t);
            cts.Dispose();
        }, CancellationToken.None);

        return task;
    }

    /// <summary>
    /// Removes finished or cancelled tasks from the head of the queue and starts the first one
    /// still pending. The pass runs under the queue lock, so it cannot interleave with
    /// EnqueueUpdateTask; the start comes after the lock is left, because it waits while updates
    /// are suppressed and ending the suppression takes the same lock.
    /// </summary>
    private void OnUpdateCompleted(Task update)
    {
        var updateQueue = GetOrCreateEltadorProxy().UpdateQueue;
        (Task? task, Scene? scene) next = default;
        lock (updateQueue)
        {
            // Example: the queue holds T1 (running) and then T2. If T2 is cancelled, its
            // continuation returns here because T1 is at the head; when T1 finishes, the loop
            // removes T1 and the cancelled T2.
            if (update.IsCanceled && updateQueue.TryPeek(out var head) && !ReferenceEquals(head.task, update))
            {
                // Tasks are not in queue order; do not start the next one until we reach our task.
                return;
            }

            // Removes the finished task and any cancelled heads, stopping at the first head that
            // is still pending.
            while (updateQueue.TryPeek(out head))
            {
                if (head.task.IsCanceled || ReferenceEquals(head.task, update))
                {
                    // Head is canceled or done, remove it.
                    updateQueue.Dequeue();
                    continue;
                }

                // Head is not our task, run it on the scene that queued it.
                next = head;
                break;
            }
        }

        if (next.task != null)
        {
            // Started through its owning scene, so that scene's disposed state and load task are
            // the ones checked.
            next.scene!.StartUpdate(next.task);
        }
    }

    /// <summary>
    /// Starts a queued task once the renderer has loaded and the proxy's update suppression has
    /// been released. It returns without starting the task when the scene is disposed before or
    /// after the wait, or when the suppression handle has been disposed. A failed or cancelled load
    /// throws instead.
    /// </summary>
    private void StartUpdate(Task update)
    {
        if (IsDisposed)
        {
            return;
        }

        if (_eltadorLoadTask.IsCanceled || _eltadorLoadTask.IsFaulted)
        {
            throw new InvalidOperationException("Eltador failed to load.");
        }

        try
        {
            // Blocks the calling thread until the proxy's suppress state signals.
            GetOrCreateEltadorProxy().UpdateSuppressState.WaitHandle.Wait();
        }
        catch (ObjectDisposedException)
        {
            return;
        }

        // The scene may have been disposed during the wait.
        if (IsDisposed)
        {
            return;
        }
        
        try
        {
            // Start throws InvalidOperationException for a task cancelled through its linked token
            // before starting; that case is ignored.
            update.Start(TaskScheduler.Current);
        }
        catch (InvalidOperationException) when (update.IsCanceled)
        {
            // Already cancelled/disposed
        }
    }
}
