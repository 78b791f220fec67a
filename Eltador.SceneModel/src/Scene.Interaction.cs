using System.Collections.Concurrent;
using System.Collections.Frozen;
using System.Collections.Immutable;
using System.ComponentModel;
using System.Numerics;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.Versioning;
using System.Threading;
using GlmSharp;
using Eltador.RendererApi;

namespace Eltador.SceneModel;

/// <summary>
/// Represents a collection of 3D models and their associated metadata for rendering in a virtual scene.
/// </summary>
/// <remarks>Use this class to manage and render 3D objects in a scene, including handling user interactions such
/// as hovering, select and placeholder distribution. Changes to models, types, or scene state are tracked according to
/// the specified publishing strategy. Events are provided to respond to user actions like drag selection and placeholder
/// transformations. This class supports resource cleanup via disposal methods and should be disposed after use to
/// release unmanaged resources.</remarks>
public partial class Scene : INotifyPropertyChanged, IAsyncDisposable, IDisposable
{
    /// <summary>
    /// Gets or sets how the renderer is supposed to distribute its placeholders.
    /// </summary>
    public MultiAssetPlacementAreaSelectionMethod DistributionAreaType
    {
        // Setters in this class push a changed value to the renderer only while a
        // distribution-area session exists (_distributionAreaEventArgs not null). Otherwise the
        // value is just stored for later.
        get => _distributionAreaType;
        set
        {
            if (SetProperty(ref _distributionAreaType, value))
            {
                _distributionAreaEventArgs?.WithInteractionApi(api => api.SetAssetAreaSelectionMethod(value));
            }
        }
    }

    /// <summary>
    /// Gets or sets the width of a splattering rectangle selection.
    /// </summary>
    public float DistributionAreaRectangleWidth
    {
        get => _distributionAreaRectangleWidth;
        set
        {
            // Negative widths are rejected before storing. Zero is allowed.
            ArgumentOutOfRangeException.ThrowIfNegative(value);
            if (SetProperty(ref _distributionAreaRectangleWidth, value))
            {
                _distributionAreaEventArgs?.WithInteractionApi(api => api.SetRectangleSelectionWidth(value));
            }
        }
    }

    /// <summary>
    /// Gets or sets the radius of the brush in a splattering brush selection.
    /// </summary>
    public float BrushRadius
    {
        get => _brushRadius;
        set
        {
            ArgumentOutOfRangeException.ThrowIfNegative(value);
            if (SetProperty(ref _brushRadius, value))
            {
                _distributionAreaEventArgs?.WithInteractionApi(api => api.SetBrushRadius(value));
            }
        }
    }

    /// Gets or sets the active placeholder edit session, or clears it by setting <see langword="null"/>.
    public PlaceholderEditState? PlaceholderEditState
    {
        get => _placeholderEditState;
        set
        {
            if (SetProperty(ref _placeholderEditState, value))
            {
                OnSceneInvalidated();
            }
        }
    }

    /// <summary>
    /// Gets or sets the minimum scale of an individual asset that is controlled by scaling variation.
    /// </summary>
    public float MinimumPlaceholderScale
    {
        get => _minimumPlaceholderScale;
        set
        {
            // The value is sent to the renderer before the field is assigned. If Verify throws,
            // the stored value stays at the old one, so getter and renderer stay consistent.
            if (Equals(_minimumPlaceholderScale, value)) return;
            IfActiveScene(() =>
            {
                using var apiScope = _eltador.BeginApiScope();
                if (apiScope.TryGetPlaceholderApi(out var api))
                {
                    GetLogger(LogArea.Interaction)?.Invoke($"Changing {nameof(MinimumPlaceholderScale)} to {value}.");
                    Verify(api.SetMinimalPlaceholderScale(value));
                }
            });
            _minimumPlaceholderScale = value;
        }
    }

    /// <summary>
    /// Gets or sets the placeholder rotation snapping angle (in degrees).
    /// </summary>
    public float PlaceholderRotationSnappingDegrees
    {
        get => _placeholderRotationSnappingDegrees;
        set
        {
            if (Equals(_placeholderRotationSnappingDegrees, value)) return;
            IfActiveScene(() =>
            {
                using var apiScope = _eltador.BeginApiScope();
                if (apiScope.TryGetPlaceholderApi(out var api))
                {
                    GetLogger(LogArea.Interaction)?.Invoke($"Changing {nameof(PlaceholderRotationSnappingDegrees)} to {value}.");
                    Verify(api.SetPlaceholderRotationSnapping(value));
                }
            });
            _placeholderRotationSnappingDegrees = value;
        }
    }

    /// <summary>
    /// Indicates whether a brush selection mode is active.
    /// </summary>
    public bool IsBrushActive => DistributionAreaType is MultiAssetPlacementAreaSelectionMethod.Brush or MultiAssetPlacementAreaSelectionMethod.SplatteringBrush;

    public bool ArePlaceholdersPresent()
    {
        var instanceCount = 0U;
        // Without an active scene, instanceCount stays 0 and the method reports no placeholders.
        IfActiveScene(proxy => instanceCount = proxy.GetInstanceCount());
        return instanceCount > 0;
    }

    /// <summary>
    /// Triggers after a drag selection start.
    /// </summary>
    public event EventHandler<DragSelectionEventArgs>? DragSelectionStarted;

    /// <summary>
    /// Triggers after a placeholder transformation is started.
    /// </summary>
    public event EventHandler<PlaceholderTransformationEventArgs>? PlaceholderTransformStarted;

    /// <summary>
    /// Triggers when group translation starts.
    /// </summary>
    public event EventHandler<GroupTranslationEventArgs>? GroupTranslationStarted;

    /// <summary>
    /// Internal handler that provides updates on the area of a drag selection when it changes.
    /// </summary>
    private void OnAreaSelectionChanged()
    {
        _distributionAreaEventArgs?.OnNext(true);
    }

    private void OnGroupTranslationChanged(GroupDragState dragState, vec3 translation)
    {
        switch (dragState)
        {
            case GroupDragState.Start:
                _groupTranslationEvent = new GroupTranslationEventArgs(_eltador)
                {
                    Items = _groupTranslationLiveItems is not null ?
                        [.. _groupTranslationLiveItems] : ImmutableArray<VisualSceneItem>.Empty
                };
                OnGroupTranslationStarted(_groupTranslationEvent);
                break;

            case GroupDragState.Update:
                _groupTranslationEvent?.OnNext(translation);
                break;

            case GroupDragState.Finish:
                // A zero translation at Finish is treated as a drag that moved nothing and is
                // reported as a cancellation instead of a completion.
                if (translation == vec3.Zero)
                {
                    _groupTranslationEvent?.OnError(new SceneModelCancellationException());
                }
                else
                {
                    _groupTranslationEvent?.OnNext(translation);
                    _groupTranslationEvent?.OnCompleted();
                }
                // The event is cleared after Finish, so Update notifications that arrive later are
                // dropped until the next Start.
                _groupTranslationEvent = null;
                break;
        }
    }

    /// <summary>
    /// Triggers when an invalid mouse click was detected (i.e. on a non-mesh area)
    /// </summary>
    [SupportedOSPlatform("windows")]
    public event EventHandler<EventArgs>? InvalidSurfaceClick;

    /// <summary>
    /// Triggers the event.
    /// </summary>
    [SupportedOSPlatform("windows")]
    private void OnInvalidSurfaceClick() => InvalidSurfaceClick?.Invoke(this, EventArgs.Empty);

    /// <summary>
    /// Triggers when the event to move the mouse after an invalid surface click is received (i.e. something is saying we should start creating the polygon)
    /// </summary>
    [SupportedOSPlatform("windows")]
    public event EventHandler<EventArgs>? MouseMoveAfterInvalidSurfaceClick;

    /// <summary>
    /// Triggers the event.
    /// </summary>
    [SupportedOSPlatform("windows")]
    private void OnMouseMoveAfterInvalidSurfaceClick() => MouseMoveAfterInvalidSurfaceClick?.Invoke(this, EventArgs.Empty);

    private void OnEltadorStopped(object? sender, EventArgs e)
    {
        // Forget the renderer-side edit state first, so the next sync treats the renderer as
        // fresh. Observables are then failed before the update queue token is swapped.
        _placeholderEditRendererState = null;
        ClearRendererData();
        CancelObservables("Renderer stopped");

        // The lock guards against disposal racing with the swap. A disposed scene keeps its source
        // so that Dispose can own its cleanup.
        using (_updateQueueDisposeLock.EnterScope())
        {
            if (!IsDisposed)
            {
                var cts = _updateQueueCts;
                // Install the new source before cancelling the old one, so work that reads
                // _updateQueueCts after cancellation picks up a live token rather than the
                // cancelled one.
                _updateQueueCts = new CancellationTokenSource();
                cts.Cancel();
                cts.Dispose();
            }
        }
    }

    private void CancelObservables(string reason)
    {
        _dragSelectEvent?.OnError(new SceneModelCancellationException(reason));
        // The drag-select event is cleared, but the placeholder creation and distribution-area
        // events are only failed here and stay referenced.
        _dragSelectEvent = null;

        _placeholderCreationEvent?.OnError(new SceneModelCancellationException(reason));

        _distributionAreaEventArgs?.OnError(new SceneModelCancellationException(reason));

        CancelTransformObservables(reason);
    }

    private void CancelTransformObservables(string reason)
    {
        _placeholderTransformationEvent?.OnError(new SceneModelCancellationException(reason));
        _placeholderTransformationEvent = null;

        _groupTranslationEvent?.OnError(new SceneModelCancellationException(reason));
        _groupTranslationEvent = null;
    }

    /// <summary>
    /// Call when the interaction mode of the scene is explicitly changing.
    /// </summary>
    public void RefreshInteractionModeState()
    {
        // Mode changes are deferred until the renderer has loaded successfully. Requests made
        // while it is loading or after a failed load do nothing.
        if (_eltadorLoadTask.IsCompletedSuccessfully)
        {
            UpdateInteractionMode();
        }
    }

    #region Model and instance update logic

    private void EnsureEntityGroup(IEltadorEntityGroupApi entityGroupApi, int groupId)
    {
        var result = entityGroupApi.CreateEntityGroup(groupId);
        // EntityGroupIdInUse is accepted as success, which makes the call idempotent: an existing
        // group with this id is reused.
        Verify(result is EltadorResult.EntityGroupIdInUse ? EltadorResult.Success : result);
    }

    /// <summary>
    /// Updates the Eltador renderer's interaction mode based on the value of the <see cref="IsInteractionEnabled"/> property.
    /// </summary>
    /// <remarks>
    /// When <see cref="IsInteractionEnabled"/> is enabled, puts the scene into interactive mode by calling
    /// <see cref="IEltadorInteractionApi.EnterSceneInteractionMode"/>.
    /// When disabled, it reverts the scene to non-interactive mode by calling
    /// <see cref="IEltadorInteractionApi.LeaveSceneInteractionMode"/>.
    /// </remarks>
    /// <exception cref="SceneModelException">
    /// Thrown if the interaction API call fails (when not returning <see cref="EltadorResult.Success"/>).
    /// </exception>
    private void UpdateInteractionMode()
    {
        if (IsHeadless)
        {
            return;
        }

        using var apiScope = _eltador.BeginApiScope();
        if (!apiScope.TryGetInteractionApi(out var interactionApi))
        {
            return;
        }

        IfActiveScene(proxy =>
        {
            proxy.IgnoreHitTestOcclusion = IgnoreHitTestOcclusion;
            // IgnoreHitTestOcclusion is pushed on every call. The mode calls below are only made
            // when the proxy's recorded state differs, so repeated calls do not enter or leave
            // twice.
            if (proxy.IsInteractionEnabled == IsInteractionEnabled)
            {
                return;
            }

            if (IsInteractionEnabled)
            {
                GetLogger(LogArea.Interaction)?.Invoke("Entering scene interaction mode");
                Verify(interactionApi.EnterSceneInteractionMode());
                // After entering interaction mode, effects on items are re-applied, because
                // highlights are only sent while interaction is enabled.
                UpdateItemEffects(_modelInstances.Keys.Where(i => i.Effect is not null));
            }
            else
            {
                GetLogger(LogArea.Interaction)?.Invoke("Leaving scene interaction mode");
                Verify(interactionApi.LeaveSceneInteractionMode());
            }
            // The proxy flag is updated only after Verify succeeds. A failing Enter or Leave
            // throws and leaves the flag unchanged.
            proxy.IsInteractionEnabled = IsInteractionEnabled;
        });
    }

    /// <summary>
    /// Updates the Eltador renderer's select mode based on the value of the <see cref="IsDragSelectionEnabled"/> property.
    /// </summary>
    /// <remarks>
    /// When <see cref="IsDragSelectionEnabled"/> is enabled, puts the scene into select mode by calling
    /// <see cref="IEltadorInteractionApi.EnterDragAreaSelectionMode"/>.
    /// When disabled, it reverts the scene to from select mode by calling
    /// <see cref="IEltadorInteractionApi.LeaveDragAreaSelectionMode"/>.
    /// </remarks>
    /// <exception cref="SceneModelException">
    /// Thrown if the interaction API call fails (when not returning <see cref="EltadorResult.Success"/>).
    /// </exception>
    private void UpdateDragSelectMode()
    {
        using var apiScope = _eltador.BeginApiScope();
        if (!apiScope.TryGetInteractionApi(out var interactionApi))
        {
            return;
        }

        IfActiveScene(proxy =>
        {
            if (proxy.IsDragSelectionEnabled == IsDragSelectionEnabled)
            {
                return;
            }

            if (IsDragSelectionEnabled)
            {
                GetLogger(LogArea.Interaction)?.Invoke("Entering drag select mode");
                Verify(interactionApi.EnterDragAreaSelectionMode());
            }
            else
            {
                GetLogger(LogArea.Interaction)?.Invoke("Leaving drag select mode");
                // Leaving the mode while a drag is running aborts it on the renderer side. Only a
                // log line marks this, and the event itself is not failed here.
                if (_dragSelectEvent?.IsActive ?? false)
                {
                    GetLogger(LogArea.Interaction)?.Invoke("This will abort the active drag selection!");
                }
                var result = interactionApi.LeaveDragAreaSelectionMode();
                // DragSelectNotActive is tolerated, because leaving the mode when the renderer has
                // no drag active is a no-op rather than an error.
                Verify(result is EltadorResult.DragSelectNotActive ? EltadorResult.Success : result);
            }
            proxy.IsDragSelectionEnabled = IsDragSelectionEnabled;
        });
    }

    /// <summary>
    /// Updates the effects of the rendered instance that are associated with the backing models of the
    /// specified items.
    /// </summary>
    /// <param name="items">Pinned items for which to update effects. If an item does not have effects or is not
    /// present in the scene, it will be ignored.</param>
    /// <returns><see langword="null"/> if the effects are successfully updated; otherwise, an exception containing
    /// details about the errors that occurred during the update
    /// process.<br/>
    /// If <see cref="BeginRebuild"/> is in progress, the update is queued to run after all batched
    /// rebuilds complete, and <see langword="null"/> is returned.</returns>
    /// <exception cref="InvalidOperationException">Thrown if the <see cref="IsInteractionEnabled"/> property is not set to <see langword="true" />.</exception>
    /// <exception cref="ObjectDisposedException">Thrown if the scene has been disposed.</exception>
    public AggregateException? UpdateItemEffects(IEnumerable<VisualSceneItem> items)
    {
        ObjectDisposedException.ThrowIf(IsDisposed, this);

        if (!IsInteractionEnabled)
        {
            throw new InvalidOperationException("Cannot update effects: scene interaction is not enabled");
        }

        // Returning null here means nothing was applied, not that effects were applied. Headless
        // or inactive scenes and a running placeholder distribution skip the update silently.
        if (IsHeadless || IsActiveScene == false || IsPlaceholderDistributionInProgress)
        {
            return null;
        }

        lock (GetOrCreateEltadorProxy().InstanceUpdateLock)
        {
            // Items not present in _modelInstances are dropped, so unknown items never reach the
            // renderer.
            var liveItems = items.Where(_modelInstances.ContainsKey).ToArray();
            if (liveItems.Length == 0)
            {
                return null;
            }

            // If a rebuild is in progress then we need to wait
            lock (_pendingEffectUpdates)
            {
                // While a batched rebuild is open (_batchDepth > 0), updates are queued in
                // _pendingEffectUpdates and null is returned. The actual errors surface when the
                // queue is flushed.
                if (_batchDepth > 0)
                {
                    _pendingEffectUpdates.AddRange(liveItems);
                    return null;
                }
            }

            return UpdateItemEffectsInternal(liveItems);
        }
    }

    private SceneEntityType GetSceneEntityType(InteractiveSceneItem item)
    {
        return item switch
        {
            VisualSceneItem visualItem => GetSceneEntityType(_modelTypes[LiveModelKey(visualItem)]),
            SingleLightItem => SceneEntityType.Light,
            _ => throw new NotSupportedException(),
        };
    }

    private static SceneEntityType GetSceneEntityType(Type modelType)
    {
        if (modelType == typeof(RenderModel) || modelType == typeof(RPCModel))
        {
            return SceneEntityType.Model;
        }

        if (modelType == typeof(PlaceholderModel))
        {
            return SceneEntityType.Placeholder;
        }

        throw new NotSupportedException();
    }

    private AggregateException? UpdateItemEffectsInternal(IEnumerable<VisualSceneItem> liveItems)
    {
        if (!liveItems.Any()) return null;

        var errors = new List<SceneModelException>();

        // Items are grouped by effect, with a null effect meaning removal, and then by entity
        // type. This gives one renderer call per effect and type pair. For example, 3 models and 2
        // placeholders sharing one effect make two calls.
        foreach (var effectGroup in liveItems.GroupBy(i => i.Effect))
        {
            errors.AddRange(UpdateItemEffectsInternal(
                effectGroup.Key,
                // Split each effect group by scene entity type
                effectGroup.GroupBy(GetSceneEntityType, item => item)));
        }

        return errors.Count == 0 ? null : new AggregateException(errors);
    }

    private List<SceneModelException> UpdateItemEffectsInternal(IVisualEffect? effect, IEnumerable<IGrouping<SceneEntityType, InteractiveSceneItem>> modelTypeGroups)
    {
        using var apiScope = _eltador.BeginApiScope();
        if (!apiScope.TryGetInteractionApi(out var interactionApi))
        {
            return [new SceneModelException("Could not acquire interaction API.")];
        }

        var errors = new List<SceneModelException>();
        // entityResults is passed by ref and filled by the API. When the call fails, the error
        // message reads its Length, so it relies on the API having assigned it.
        EltadorResult[] entityResults = null!;

        foreach (var modelTypeGroup in modelTypeGroups)
        {
            var entityIds = modelTypeGroup.Select(ToModelEntityId).ToArray();
            GetLogger(LogArea.EffectsUpdate)?.Invoke(
                $"{(effect is null ? "Removing effects from" : $"Applying {effect.GetType().Name} to")} {modelTypeGroup.Count()} {modelTypeGroup.Key} items",
                modelTypeGroup.AsEnumerable());

            var result = effect is null
                ? interactionApi.RemoveEntityHighlights(modelTypeGroup.Key, entityIds, ref entityResults)
                : interactionApi.SetEntityHighlights(modelTypeGroup.Key, entityIds, effect, ref entityResults);
            if (result != EltadorResult.Success)
            {
                errors.Add(new SceneModelException($"Failed to update effects for {entityResults.Length} items: {result}"));
            }
            else
            {
                // Per-entity results are paired with items by position, so the API is expected to
                // return them in the order the ids were passed.
                foreach (var (itemToUpdate, itemResult) in modelTypeGroup.Zip(entityResults))
                {
                    if (itemResult != EltadorResult.Success)
                        errors.Add(new EffectUpdateException(itemToUpdate, itemResult));
                }
            }
        }

        return errors;

        ModelEntityId ToModelEntityId(InteractiveSceneItem item)
        {
            return item switch
            {
                SingleLightItem light => new ModelEntityId(light.RendererInstanceID!.Value, 0),

                // NOTE: RendererInstanceID is set as fact of deploying to the renderer, i.e. we will also have a modelRendererId for it
                // On the other hand, modelRendererIds can also have entries for models that are not Placeholders (at least prior to the entity type cleanup)
                VisualSceneItem placeholder => new ModelEntityId(_modelRendererIds[LiveModelKey(placeholder)], placeholder.RendererInstanceID!.Value),

                _ => throw new NotSupportedException()
            };
        }
    }

    #endregion

    #region Model and instance update logic

    /// <summary>
    /// Updates the group translation mode of the Eltador renderer based on changes to the state within the managed C#
    /// model of the Scene. Calls the proper interaction API methods. Essential to the <see cref="GroupTranslationState" /> 
    /// public property of <see cref="Scene"/>.
    /// </summary>
    /// <remarks>
    /// This method contains the safety measures that enforce the API rules described in the comments of <see cref="GroupTranslationState"/>,
    /// which the public interface does not prevent users from passing in _arbitrary_ state.
    /// </remarks>
    private void UpdateGroupTranslationMode()
    {
        ModelEntityId ToModelEntityId(VisualSceneItem item)
        {
            return new ModelEntityId(_modelRendererIds[LiveModelKey(item)], item.RendererInstanceID!.Value);
        }

        // Early return if UpdateGroupTranslation mode no need to Update
        if (_groupTranslationRendererState == _groupTranslationState)
        {
            return;
        }

        // NOTE: Ultimately drives the EltadorProxy lock
        using var apiScope = _eltador.BeginApiScope();
        if (!apiScope.TryGetInteractionApi(out var interactionApi) || !apiScope.TryGetEntityGroupApi(out var entityGroupApi))
        {
            return;
        }

        // Leave group mode, if necessary
        if (_groupTranslationRendererState!.HasValue)
        {
            GetLogger(LogArea.Interaction)?.Invoke($"Leaving group translation mode", _groupTranslationLiveItems);
            // If we have an active group translation event, mark it as canceled, because leaving group translation mode
            // will implicitly cancel the current process.
            _groupTranslationEvent?.Cancel();

            // We can safely leave group translation mode, because anything from a possible join in is definitely already
            // added by the time this call is executed on the API queue
            Verify(interactionApi.LeaveGroupTranslationMode());

            // Now, usually we need to explicitly make the _item instances leave the group
            if (_groupTranslationLiveItems?.Count > 0)
            {
                GetLogger(LogArea.WorldUpdate)?.Invoke($"Removing {_groupTranslationLiveItems.Count} placeholder instances from group translation", _groupTranslationLiveItems);
                EltadorResult[] entityResults = null!;
                // Remove every currently live member from the renderer group. entityResults is
                // filled by the call in the same order as the items passed, which is why the Zip
                // below pairs results with _groupTranslationLiveItems by position.
                entityGroupApi.RemovePlaceholderInstancesFromEntityGroup(GroupTranslationGroupId, _groupTranslationLiveItems.Select(ToModelEntityId), out entityResults);
                var failedToRemove = entityResults.Zip(_groupTranslationLiveItems).Where(t => t.First != EltadorResult.Success).ToArray();
                if (failedToRemove.Length > 0)
                {
                    GetLogger(LogArea.WorldUpdate)?.Invoke("Failed to clear group translation items after exiting group translation mode", failedToRemove.Select(t => t.Second));
                }

                // We already (like also usually the case when leaving the group is successful) "lose" the group. So we can safely remove all items that fail.
                // All entities that were removed successfully, are fully removed.
                _groupTranslationLiveItems.IntersectWith(failedToRemove.Where(e => e.First != EltadorResult.EntityAlreadyRemoved).Select(e => e.Second));
                if (_groupTranslationLiveItems.Count == 0)
                {
                    _groupTranslationLiveItems = null;
                }
            }
        }

        // Join group mode, if necessary
        if (_groupTranslationState.HasValue)
        {
            // Add only items from the requested set that are not already live, are still present
            // in _modelInstances and are backed by a PlaceholderModel. Other model types and
            // undeployed items are silently skipped rather than reported as failures.
            var itemsToAdd = _groupTranslationItemSet!.Except(_groupTranslationLiveItems ?? []).Where(i => _modelInstances.TryGetValue(i, out var x) && _modelTypes[x.ModelKey] == typeof(PlaceholderModel)).ToArray();
            GetLogger(LogArea.Interaction)?.Invoke($"Adding {itemsToAdd.Length} placeholder instances to group translation", itemsToAdd);

            // Due to how the renderer API deals with group membership (removes from old group automatically), we can safely treat undeploy events
            // as implicitly canceling items. Currently we don't undeploy entities from the group translation group, so this is currently a moot point.
            EltadorResult[] entityResults = null!;
            entityGroupApi.AddPlaceholderInstancesToEntityGroup(GroupTranslationGroupId, itemsToAdd.Select(ToModelEntityId), out entityResults);
            var failedToAdd = entityResults.Zip(itemsToAdd).Where(t => t.First != EltadorResult.Success).ToArray();
            if (failedToAdd.Length > 0)
            {
                GetLogger(LogArea.WorldUpdate)?.Invoke("Failed to add items to group translation mode", failedToAdd.Select(t => t.Second));
            }

            // addedItems is lazily evaluated, so it is computed again for each logger call and
            // again for the ToHashSet or UnionWith below. It relies on itemsToAdd and failedToAdd
            // not changing in between.
            var addedItems = itemsToAdd.Except(failedToAdd.Select(t => t.Second));
            GetLogger(LogArea.Interaction)?.Invoke("Entering group translation mode", addedItems);
            // Enter the mode only after the group has been populated, so the renderer starts the
            // translation with the members already in place. This runs even when some or all of
            // the additions failed.
            Verify(interactionApi.EnterGroupTranslationMode(GroupTranslationGroupId));

            if (_groupTranslationLiveItems == null)
            {
                _groupTranslationLiveItems = addedItems.ToHashSet();
            }
            else
            {
                _groupTranslationLiveItems.UnionWith(addedItems);
            }
        }

        // Record the applied state last. An early return because an API could not be acquired
        // leaves the states different, so the next call retries the whole transition.
        _groupTranslationRendererState = _groupTranslationState;
    }

    #endregion
}
