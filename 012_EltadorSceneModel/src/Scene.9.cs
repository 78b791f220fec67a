using System;
using System.Collections.Generic;
using System.Collections.Immutable;
using System.ComponentModel;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Eltador.RendererApi;
using GlmSharp;

namespace Eltador.SceneModel;

public partial class Scene : INotifyPropertyChanged, IAsyncDisposable, IDisposable
{
    private class UpdateSuppressState
    {
        /// <summary>
        /// Starts signalled, meaning updates are not suppressed.
        /// </summary>
        public ManualResetEventSlim? WaitHandle = new ManualResetEventSlim(initialState: true);
        public Task? PendingUpdateTask;
        public uint Depth;
    }

    private class UpdateSuppressionScope : IDisposable
    {
        private Scene? _owner;

        public UpdateSuppressionScope(Scene owner)
        {
            _owner = owner;
        }

        public void Dispose()
        {
            GC.SuppressFinalize(this);
            // The exchange makes Dispose idempotent and thread-safe: only the first call releases
            // its depth count.
            if (Interlocked.Exchange(ref _owner, null) is not {} owner)
                return;

            var proxy = owner.GetOrCreateEltadorProxy();

            // Scopes nest; only the outermost one to close ends suppression and releases waiting
            // updates.
            if (Interlocked.Decrement(ref proxy.UpdateSuppressState.Depth) != 0)
                return;

            owner.GetLogger(LogArea.WorldUpdate)?.Invoke("Ending renderer update suppression", null);

            // Clearing the pending task and setting the handle under the queue lock keeps them
            // consistent with code that starts suppression under the same lock.
            lock (proxy.UpdateQueue)
            {
                proxy.UpdateSuppressState.PendingUpdateTask = null;
                proxy.UpdateSuppressState.WaitHandle!.Set();
            }
        }
    }

    /// <summary>
    /// Retrieve the <see cref="VisualSceneItem"/>s intersecting the given <paramref name="items"/>.
    /// </summary>
    public async Task<VisualSceneItem[]> GetSceneItemsIntersectingItems(
        IEnumerable<VisualSceneItem> items,
        CancellationToken cancellationToken)
    {
        VisualSceneItem[] failedItems = Array.Empty<VisualSceneItem>();
        Task<IntersectionQueryResult>? queryTask = null;

        await Update(apiScope =>
        {
            var itemArray = items.ToArray();
            failedItems = itemArray
                .Where(item => !item.RendererInstanceID.HasValue)
                .ToArray();
            // Any item without a renderer instance id aborts the whole query; the exception is
            // thrown after Update returns, listing every such item by name.
            if (failedItems.Length > 0)
            {
                return;
            }

            apiScope.TryGetEntityGroupApi(out var entityGroupApi);
            // Group ids come from an atomic counter so concurrent queries never share a temporary
            // group.
            var groupId = Interlocked.Increment(ref _nextGroupId);

            Verify(entityGroupApi.CreateEntityGroup(groupId));
            EltadorResult[] results;
            try
            {
                // Items are grouped by model type because model and placeholder instances are
                // added through different calls; any other type throws and removes the group.
                foreach (var value in itemArray.ToLookup(item => _modelTypes[item.ModelKey]))
                {
                    var assetIds = value.Select(i =>
                        new ModelEntityId(_modelRendererIds[_modelInstances[i].ModelKey], i.RendererInstanceID!.Value));

                    if (value.Key == typeof(RenderModel) || value.Key == typeof(RPCModel))
                    {
                        entityGroupApi.AddModelInstancesToEntityGroup(groupId, assetIds, out results);
                    }
                    else if (value.Key == typeof(PlaceholderModel))
                    {
                        entityGroupApi.AddPlaceholderInstancesToEntityGroup(groupId, assetIds, out results);
                    }
                    else
                    {
                        throw new NotSupportedException($"Unsupported model type {value.Key}");
                    }

                    foreach (var result in results)
                    {
                        Verify(result);
                    }
                }

                apiScope.TryGetWorldApi(out var worldApi);
                // Waits for one rendered frame so the bvh includes the new group before the
                // intersection query runs.
                Verify(worldApi.WaitForNumFramesRendered(1));
                // ^ render frame so that the bvh gets updated

                apiScope.TryGetIntersectionQueryApi(
                    out var intersectionQueryApi
                );

                queryTask = intersectionQueryApi.QueryIntersectionsOfGroup(groupId, cancellationToken);
            }
            catch
            {
                entityGroupApi.RemoveEntityGroup(groupId);
                throw;
            }

            // The temporary group must outlive the update callback because the query still reads
            // it; removal is tied to query completion, whether it succeeds, faults or is
            // cancelled.
            queryTask.ContinueWith(
                continuationFunction: t =>
                    entityGroupApi.RemoveEntityGroup(groupId),
                continuationOptions: TaskContinuationOptions.ExecuteSynchronously
            );
        }).ConfigureAwait(false);

        // queryTask is non-null here because the callback either set failedItems or started the
        // query, unless it threw.
        if (failedItems.Length > 0)
        {
            throw new SceneModelException(
                $"Items have not been sent to the renderer yet: {string.Join(", ", failedItems.Select(item => item.Name))}");
        }

        var result = await queryTask!.ConfigureAwait(false);
        Verify(result.EltadorResult);
        return result.Items.Select(Model).ToArray();
    }

    /// <summary>
    /// Returns a <see cref="Task"/> which represents the bounding box of the given <paramref name="items"/>.
    /// </summary>
    /// <param name="items">Defines the set of items to calculate the common bounding box of.</param>
    /// <param name="cancellationToken">Can be used to cancel this operation.</param>
    /// <remarks>
    /// Returns the default bounding box if none of the given items is known to the renderer.
    /// </remarks>
    public async Task<BoundingBox> GetGroupBoundingBox(
        IEnumerable<VisualSceneItem> items,
        CancellationToken cancellationToken)
    {
        Task<BoundingBoxResult>? queryTask = null;

        await Update(apiScope =>
        {
            // Items without a renderer instance id are skipped silently rather than failing the
            // query.
            var knownItems = items.Where(i => i.RendererInstanceID.HasValue);
            EltadorResult[] results;
            if (knownItems.Any() && apiScope.TryGetEntityGroupApi(out var entityGroupApi))
            {
                var groupId = Interlocked.Increment(ref _nextGroupId);
                Verify(entityGroupApi.CreateEntityGroup(groupId));
                try
                {
                    foreach (var value in knownItems.ToLookup(item => _modelTypes[item.ModelKey]))
                    {
                        var assetIds = value.Select(i =>
                        new ModelEntityId(_modelRendererIds[_modelInstances[i].ModelKey], i.RendererInstanceID!.Value));

                        if (value.Key == typeof(RenderModel) || value.Key == typeof(RPCModel))
                        {
                            Verify(entityGroupApi.AddModelInstancesToEntityGroup(groupId, assetIds, out results));
                        }
                        else if (value.Key == typeof(PlaceholderModel))
                        {
                            Verify(entityGroupApi.AddPlaceholderInstancesToEntityGroup(groupId, assetIds, out results));
                        }
                        else
                        {
                            throw new NotSupportedException($"Unsupported model type {value.Key}");
                        }
                    }

                    queryTask = entityGroupApi.GetEntityGroupBoundingBox(groupId);
                }
                catch
                {
                    entityGroupApi.RemoveEntityGroup(groupId);
                    throw;
                }

                queryTask.ContinueWith(
                    continuationFunction: t =>
                        entityGroupApi.RemoveEntityGroup(groupId),
                    continuationOptions: TaskContinuationOptions.ExecuteSynchronously
                );
            }
        }).ConfigureAwait(false);

        // Null when no item is known to the renderer or no entity group API was available; the
        // caller then gets the default box.
        if (queryTask == null)
        {
            return default;
        }

        var result = await queryTask.ConfigureAwait(false);
        Verify(result.EltadorResult);
        return result.BoundingBox;
    }

    /// <summary>
    /// Computes the camera parameters which focus the given <paramref name="items"/>, using the `<see cref="CameraFocusStyle"/>`.
    /// </summary>
    /// <remarks>
    /// Returns <see langword="null"/> if none of the given items is known to the renderer.
    /// </remarks>
    public async Task<EltadorAPI.CameraParams?> GetCameraFocusedOnItems(
        IEnumerable<VisualSceneItem> items,
        CameraFocusStyle cameraFocusStyle)
    {
        var noItemsVisible = false;
        EltadorAPI.CameraParams? cameraParams = null;

        await Update(updateApiScope =>
        {
            updateApiScope.TryGetInteractionApi(out var interactionApi);

            // Unknown items are dropped; when none remain the result is null rather than a camera
            // pose.
            var instances = items
                .Where(item => item.RendererInstanceID.HasValue)
                .Select(item => _modelInstances[item])
                .ToArray();
            if (instances.Length == 0)
            {
                noItemsVisible = true;
                return;
            }

            Verify(interactionApi.GetCameraFocusedOnEntities(
                cameraFocusStyle,
                instances
                    .Select(i => new EntityTypeInstanceId(
                        GetSceneEntityType(i.ModelKey)!.Value,
                        new ModelEntityId(_modelRendererIds[i.ModelKey], i.Item.RendererInstanceID!.Value)))
                    .ToArray(),
                out var focusedCameraParams));
            cameraParams = focusedCameraParams;
        }).ConfigureAwait(false);

        return noItemsVisible ? null : cameraParams;
    }

    /// <summary>
    /// Retrieve the number of placeholder instances currently known to the renderer.
    /// </summary>
    public async Task<uint> GetPlaceholderInstanceCount()
    {
        uint instanceCount = 0;

        await Task.Run(() =>
        {
            using var apiScope = _eltador.BeginApiScope();
            if (apiScope.TryGetPlaceholderApi(out var placeholderApi))
            {
                // Stays zero when no placeholder API is available.
                Verify(placeholderApi.GetCurrentPlaceholders(out instanceCount, out _, out _));
            }
        }).ConfigureAwait(false);

        return instanceCount;
    }

    /// <summary>
    /// Place placeholder assets with distribution.
    /// </summary>
    /// <param name="modelKeys">Defines the placeholder models to distribute.</param>
    public async Task<ImmutableDictionary<object, ImmutableArray<mat4>>?> Distribute(
        IEnumerable<object> modelKeys,
        MultiAssetPlacementDistributionType distribution,
        float density,
        bool randomRotation,
        float maximumOverlap,
        CancellationToken cancellationToken)
    {
        ImmutableDictionary<object, ImmutableArray<mat4>>? mapping = default;
        await Update(apiScope =>
        {
            if (apiScope.TryGetInteractionApi(out var interactionApi))
            {
                var models = modelKeys.Select(modelKey => _modelRendererIds[modelKey]).ToArray();
                // Blocks inside the update callback until the distribution finishes or the token
                // cancels, since the mapping must be built before the scope ends.
                var assetDistributionResult = interactionApi.GenerateAssetDistributionAsync(distribution, models, density, randomRotation, maximumOverlap).WaitAsync(cancellationToken).GetAwaiter().GetResult();

                Verify(assetDistributionResult.EltadorResult);
                var idLookup = assetDistributionResult.Items.ToLookup(i => i.ModelId);

                // Every requested key gets an entry, an empty array when the renderer placed no
                // instances of that model; a key repeated in modelKeys makes ToImmutableDictionary
                // throw.
                mapping = modelKeys.ToImmutableDictionary(key => key, key => idLookup[_modelRendererIds[key]].Select(i => ToMatrix(i.Transformation)).ToImmutableArray());
            }
        }).ConfigureAwait(false);

        return mapping;
    }

    /// <summary>
    /// Observe the transformation of the given <paramref name="placeholder"/>.
    /// </summary>
    public IObservable<mat4> SubscribeToPlaceholderMatrix(PlaceholderSceneItem placeholder)
    {
        var placeholderId = _modelRendererIds[Model(placeholder).ModelKey];
        var instanceId = placeholder.RendererInstanceID!.Value;

        var capturedEvent = new PlaceholderTransformationEventArgs();

        // Reads the transformation once on a worker thread, emits it, then completes; if no
        // placeholder API is available the observable completes without a value.
        Task.Run(() =>
        {
            using (var apiScope = _eltador.BeginApiScope())
            {
                if (apiScope.TryGetPlaceholderApi(out var placeholderApi))
                {
                    Verify(placeholderApi.GetPlaceholderTransformation(placeholderId, instanceId, out var transformation));

                    capturedEvent.OnNext(transformation);
                }
            }
            capturedEvent.OnCompleted();
        });

        return capturedEvent;
    }

    /// <summary>
    /// Applies the screenspace icon colors of the given <paramref name="lights"/> according to their icon status.
    /// </summary>
    internal List<SceneModelException> UpdateLightScreenspaceIconsInternal(IEnumerable<SingleLightItem> lights)
    {
        var errors = new List<SceneModelException>();
        // Only lights whose single definition is Light.Complex get icon colours; Single throws if
        // a key maps to zero or several definitions.
        var lookup = lights.ToLookup(l => _lightDefinitions[l.LightsKey].Single() is Light.Complex);

        void ApplyIconEffects(IconStatus status)
        {
            foreach (var effectGroup in lookup[true]
                .Where(item => item.ScreenspaceIconStatus is IconStatus itemStatus && itemStatus.HasFlag(status))
                .GroupBy(item => status switch
                {
                    IconStatus.Hovered | IconStatus.Selected => item.ScreenspaceIconTheme.HoverSelected,
                    IconStatus.Hovered => item.ScreenspaceIconTheme.Hovered,
                    IconStatus.Selected => item.ScreenspaceIconTheme.Selected,
                    IconStatus.Disabled => item.ScreenspaceIconTheme.Disabled,
                    _ => (IconEffect?)null,
                }))
            {
                // Effects are sent per scene entity type; errors from each call are gathered and
                // returned instead of thrown, so one failing group does not stop the rest.
                var entityTypeGroups = effectGroup.GroupBy(ToSceneEntityType);

                // Each colour channel is sent separately and only when the theme sets it, so a
                // channel left null keeps whatever an earlier pass applied. A null effect key
                // matches none of the three patterns and is skipped.
                if (effectGroup.Key is { Icon: vec3 icon })
                {
                    errors.AddRange(UpdateItemEffectsInternal(
                        new IconColorEffect { Color = new vec4(icon, 1f), SetIconColor = true },
                        entityTypeGroups));
                }
                if (effectGroup.Key is { Outline: vec3 outline })
                {
                    errors.AddRange(UpdateItemEffectsInternal(
                        new IconColorEffect { Color = new vec4(outline, 1f), SetOutlineColor = true },
                        entityTypeGroups));
                }
                if (effectGroup.Key is { Fill: vec3 fill })
                {
                    errors.AddRange(UpdateItemEffectsInternal(
                        new IconColorEffect { Color = new vec4(fill, 1f), SetFillColor = true },
                        entityTypeGroups));
                }
            }
        }

        // Order matters: each pass overwrites colours set by the one before, so a light that is
        // both hovered and selected ends with its HoverSelected theme, a hovered-only light ends
        // with Hovered, and Disabled is applied first so any later state wins over it.
        foreach (var status in new[] { IconStatus.Disabled, IconStatus.Selected, IconStatus.Hovered, IconStatus.Hovered | IconStatus.Selected })
        {
            ApplyIconEffects(status);
        }

        return errors;
    }
}
