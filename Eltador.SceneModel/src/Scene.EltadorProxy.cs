/*
 * Connects one renderer instance to whichever Scene is currently active, and snapshots a scene's
 * contents for renderer updates. EltadorProxy registers renderer callbacks once a load finishes
 * and again on each restart. It routes every callback through ExecuteSceneMethod to the active
 * scene. It drops all registrations when the renderer stops, and re-registers only the placeholder
 * and light mouse callbacks when the hit-test occlusion setting changes. The two observers clear a
 * scene's pending placeholder-creation or distribution state when their sequence ends. UpdateJob
 * copies the scene's items, section planes and views under the snapshot lock before an update is
 * executed.
 */
using Eltador.RendererApi;
using GlmSharp;
using System.Collections.Concurrent;
using System.Collections.Immutable;
using System.ComponentModel;
using System.Diagnostics;
using System.Runtime.Versioning;

namespace Eltador.SceneModel;

public partial class Scene : INotifyPropertyChanged, IAsyncDisposable, IDisposable
{
    private partial class EltadorProxy
    {
        public delegate UpdateResult EltadorUpdateFunction(bool isSceneSwitch);

        /// <summary>
        /// Held only while OnEltadorStopped disposes and clears the occlusion-dependent mouse
        /// callbacks.
        /// </summary>
        private readonly Lock _hitTestOcclusionChangeLock = new();
        public readonly object InstanceUpdateLock = new();
        public UpdateSuppressState UpdateSuppressState { get; } = new();

        /// <summary>
        /// Besides holding pending updates, this queue instance is the lock object for ActiveScene
        /// switches, so a switch cannot interleave with other code that locks on the queue.
        /// </summary>
        public Queue<(Task task, Scene? scene)> UpdateQueue { get; } = new();

        public Scene? ActiveScene
        {
            get => _activeScene;
            set
            {
                // Assigning the same scene again does nothing: no log entry, no notifications and
                // no renderer calls.
                if (_activeScene == value)
                {
                    return;
                }
                // A log entry is written only when one scene replaces another, not when the first
                // scene is set or the active scene is cleared to null; the logger itself may be
                // null.
                if (_activeScene != null && value != null)
                {
                    value.GetLogger(LogArea.WorldUpdate)?.Invoke("Switching active scene", null);
                }
                lock (UpdateQueue)
                {
                    // The field is replaced before the old scene is notified, so its handlers run
                    // once the proxy already points at the new scene.
                    Scene? previousScene = _activeScene;
                    _activeScene = value;

                    previousScene?.OnPropertyChanged(nameof(IsActiveScene));
                    previousScene?.OnPropertyChanged(nameof(IsRendererStale));
                    // Clearing the active scene stops here, without opening a renderer API scope.
                    if (value == null)
                    {
                        return;
                    }
                    using IEltadorApiScope api = _eltador.BeginApiScope();
                    // If the placeholder API cannot be acquired, only the two placeholder settings
                    // are skipped; the modes are still updated and IsActiveScene is still raised.
                    if (api.TryGetPlaceholderApi(out IEltadorPlaceholderApi? placeholders))
                    {
                        // The new scene's minimum placeholder scale and rotation snapping are
                        // pushed so the renderer uses this scene's values after the switch.
                        Verify(placeholders.SetMinimalPlaceholderScale(value.MinimumPlaceholderScale));
                        Verify(placeholders.SetPlaceholderRotationSnapping(value.PlaceholderRotationSnappingDegrees));
                    }
                    value.UpdateInteractionMode();
                    value.UpdateDragSelectMode();
                    // IsActiveScene is raised for the new scene last, after its renderer settings
                    // and modes are applied.
                    value.OnPropertyChanged(nameof(IsActiveScene));
                }
            }
        }

        public bool IsRendererUpdating { get; set; }

        public EltadorProxy(IEltadorInstance eltador, Task eltadorLoadTask)
        {
            _eltador = eltador;
            // Callbacks are wired only after a successful load and never in headless mode. The
            // first start is handled directly because EltadorStarted may already have fired; the
            // event handlers cover later restarts.
            eltadorLoadTask.ContinueWith(t =>
            {
                if (t.IsCompletedSuccessfully && !IsHeadless)
                {
                    OnEltadorStarted();
                    // A lambda wraps OnEltadorStarted because the event supplies sender and
                    // arguments that the method does not take.
                    _eltador.EltadorStarted += (d, e) => OnEltadorStarted();
                    _eltador.EltadorStopped += OnEltadorStopped;
                }
            });
        }

        private void OnHitTestOcclusionChanged(bool ignoreOcclusion)
        {
            IEltadorInteractionApi? interactionApi;
            // Passes a null handler with the opposite occlusion flag, then the real handler with
            // the new flag. For example, with ignoreOcclusion true, the null handler goes in with
            // false and OnEntityMouseInteraction with true. Only the new registration's disposer
            // is added to _disposeInteractionCallbacks. interactionApi is assigned at the
            // TryGetInteractionApi call before this function is ever invoked.
            void ReplaceCallback(SceneEntityType entityType)
            {
                Verify(interactionApi.SetOnEntityInteractionCallbackExtended(
                    entityType, InteractionEntityGroupId, uint.MaxValue,
                    !ignoreOcclusion, null, out IDisposable disposeOld));
                Verify(interactionApi.SetOnEntityInteractionCallbackExtended(
                    entityType, InteractionEntityGroupId, uint.MaxValue, ignoreOcclusion,
                    OnEntityMouseInteraction, out IDisposable dispose));
                _disposeInteractionCallbacks += dispose.Dispose;
            }
            // The flag is stored even when no callbacks exist, so the next OnEltadorStarted
            // registers with the current value.
            _ignoreHitTestOcclusion = ignoreOcclusion;
            // The field is null before OnEltadorStarted runs and after OnEltadorStopped clears it,
            // so there is nothing to replace while the renderer is not running.
            if (_disposeInteractionCallbacks == null)
            {
                return;
            }
            using IEltadorApiScope api = _eltador.BeginApiScope();
            // Without the interaction API, the existing callbacks stay registered with the
            // previous flag.
            if (!api.TryGetInteractionApi(out interactionApi))
            {
                return;
            }
            // Only the placeholder and light mouse callbacks are occlusion-dependent, so only
            // those are disposed and re-registered here; everything in _eltadorDispose stays
            // registered.
            _disposeInteractionCallbacks();
            // Cleared before re-registering because ReplaceCallback appends with +=; otherwise the
            // disposers just invoked would run again at the next disposal.
            _disposeInteractionCallbacks = null;
            ReplaceCallback(SceneEntityType.Placeholder);
            ReplaceCallback(SceneEntityType.Light);
        }

        private void OnEltadorStarted()
        {
            using IEltadorApiScope api = _eltador.BeginApiScope();
            // Both APIs are checked before anything is registered, so a failure throws
            // SceneModelException with no callbacks left behind.
            if (!api.TryGetInteractionApi(out IEltadorInteractionApi? interactionApi) ||
                !api.TryGetPlaceholderApi(out IEltadorPlaceholderApi? placeholderApi))
            {
                throw new SceneModelException("could not acquire Eltador APIs");
            }
            uint ignoreKeyboardChanges = uint.MaxValue;
            Verify(interactionApi.SetOnEntityInteractionCallback(
                SceneEntityType.Geometry, InteractionEntityGroupId, uint.MaxValue,
                OnEntityMouseInteraction, out IDisposable disposeMouseGeometry));
            Verify(interactionApi.SetOnEntityInteractionCallbackExtended(
                SceneEntityType.Placeholder, InteractionEntityGroupId, ignoreKeyboardChanges, IgnoreHitTestOcclusion,
                OnEntityMouseInteraction, out IDisposable disposeMousePlaceholder));
            Verify(interactionApi.SetOnEntityInteractionCallbackExtended(
                SceneEntityType.Light, InteractionEntityGroupId, ignoreKeyboardChanges, IgnoreHitTestOcclusion,
                OnEntityMouseInteraction, out IDisposable disposeMouseLight));
            Verify(interactionApi.SetOnDragSelectionUpdateCallback(
                SceneEntityType.Geometry, InteractionEntityGroupId, uint.MaxValue,
                OnDragSelectionUpdated_Geometry, out IDisposable disposeDragGeometry));
            Verify(interactionApi.SetOnDragSelectionUpdateCallback(
                SceneEntityType.Placeholder, InteractionEntityGroupId, uint.MaxValue,
                OnDragSelectionUpdated_Placeholder, out IDisposable disposeDragPlaceholder));
            Verify(interactionApi.SetOnDragSelectionUpdateCallback(
                SceneEntityType.Light, InteractionEntityGroupId, uint.MaxValue,
                OnDragSelectionUpdated_Light, out IDisposable disposeDragLight));
            Verify(placeholderApi.SetOnPlaceholderTransformedCallback(
                OnPlaceholderTransformed, out IDisposable disposeTransformed));
            Verify(placeholderApi.SetOnPlaceholderTransformationStatusChangedCallback(
                OnPlaceholderTransformationStatusChanged, out IDisposable disposeTransformStatus));
            Verify(interactionApi.SetOnPlaceholderPlacedCallback(OnPlaceholderPlaced, out IDisposable disposePlaced));
            Verify(interactionApi.SetOnAreaSelectionStateChangedCallback(
                OnAreaSelectionStateChanged, out IDisposable disposeAreaState));
            Verify(interactionApi.SetOnAreaSelectionChangedCallback(
                OnAreaSelectionChanged, out IDisposable disposeAreaSelection));
            Verify(interactionApi.SetGroupTranslationCallback(
                OnGroupTranslationCallback, out IDisposable disposeGroupTranslation));
            // Every disposer is collected so OnEltadorStopped can unregister them together. The
            // mouse placeholder and light disposers are kept apart because a hit-test occlusion
            // change replaces just those.
            _eltadorDispose +=
                (Action)disposeMouseGeometry.Dispose +
                disposeDragGeometry.Dispose +
                disposeDragPlaceholder.Dispose +
                disposeDragLight.Dispose +
                disposeTransformed.Dispose +
                disposeTransformStatus.Dispose +
                disposePlaced.Dispose +
                disposeAreaState.Dispose +
                disposeAreaSelection.Dispose +
                disposeGroupTranslation.Dispose;
            // Assigned with = rather than +=, so it replaces whatever occlusion-dependent
            // disposers were stored before.
            _disposeInteractionCallbacks =
                (Action)disposeMousePlaceholder.Dispose +
                disposeMouseLight.Dispose;
            // Besides limiting these callbacks to Windows, the OperatingSystem.IsWindows check
            // lets the platform analyzer accept the windows-only handlers used inside.
            if (OperatingSystem.IsWindows())
            {
                Verify(interactionApi.SetInvalidSurfaceClickCallback(
                    OnInvalidSurfaceClickCallback, out IDisposable invalidClickDispose));
                Verify(interactionApi.SetMouseMoveAfterInvalidSurfaceClickCallback(
                    OnMouseMoveAfterInvalidSurfaceClickCallback, out IDisposable mouseMoveDispose));
                _eltadorDispose +=
                    (Action)invalidClickDispose.Dispose +
                    mouseMoveDispose.Dispose;
            }
        }

        /// <summary>
        /// Runs on the finalizer thread. It disposes the suppress-state wait handle, then invokes
        /// whichever disposer chains are still set, so callbacks registered since the last stop are
        /// released.
        /// </summary>
        ~EltadorProxy()
        {
            this.UpdateSuppressState.WaitHandle.Dispose();
            _disposeInteractionCallbacks?.Invoke();
            _eltadorDispose?.Invoke();
        }

        /// <summary>
        /// Resets section planes and views, turns off interaction and drag selection, then
        /// unregisters every callback. The disposer fields are nulled so the next start begins
        /// empty and OnHitTestOcclusionChanged returns early until then.
        /// </summary>
        private void OnEltadorStopped(object? sender, EventArgs e)
        {
            SectionPlanes = ImmutableArray<vec4>.Empty;
            Views = ImmutableArray<View>.Empty;
            IsDragSelectionEnabled = IsInteractionEnabled = false;
            _eltadorDispose?.Invoke();
            _eltadorDispose = null;
            using (_hitTestOcclusionChangeLock.EnterScope())
            {
                _disposeInteractionCallbacks?.Invoke();
                _disposeInteractionCallbacks = null;
            }
        }

        /// <summary>
        /// The number of placeholder instances the renderer holds for the active scene.
        /// </summary>
        public uint GetInstanceCount() => _activeScene!.GetPlaceholderInstanceCount().GetAwaiter().GetResult();

        /// <summary>
        /// All renderer callbacks funnel through here. ActiveScene is read once, so a concurrent
        /// scene switch cannot change the target partway through. With no active scene the callback
        /// is skipped.
        /// </summary>
        private void ExecuteSceneMethod(Action<Scene> callback)
        {
            try
            {
                if (ActiveScene is { } scene)
                {
                    callback(scene);
                }
            }
            catch // catching all exceptions is intended to prevent crashes of the calling code
            {
            }
        }

        /// <summary>
        /// The drag-selection registration does not pass an entity type to its handler, so each of
        /// these three wrappers supplies a fixed type to the shared handler.
        /// </summary>
        private void OnDragSelectionUpdated_Geometry(
            ScreenAreaSelectionEvent selectionEvent, int numberOfSelectedEntities, nint selectedEntityIds)
        {
            OnDragSelectionUpdated(SceneEntityType.Geometry, selectionEvent, numberOfSelectedEntities, selectedEntityIds);
        }

        private void OnDragSelectionUpdated_Placeholder(
            ScreenAreaSelectionEvent selectionEvent, int numberOfSelectedEntities, nint selectedEntityIds)
        {
            OnDragSelectionUpdated(SceneEntityType.Placeholder, selectionEvent, numberOfSelectedEntities, selectedEntityIds);
        }

        private void OnDragSelectionUpdated_Light(
            ScreenAreaSelectionEvent selectionEvent, int numberOfSelectedEntities, nint selectedEntityIds)
        {
            OnDragSelectionUpdated(SceneEntityType.Light, selectionEvent, numberOfSelectedEntities, selectedEntityIds);
        }

        private void OnDragSelectionUpdated(
            SceneEntityType entityType, ScreenAreaSelectionEvent selectionEvent,
            int numberOfSelectedEntities, nint selectedEntityIds)
        {
            // The native array holds numberOfSelectedEntities ids. Lights are looked up by ModelId
            // in _interactiveLightLookup; every other type is looked up by the full id in
            // _itemLookup. Ids with no match become null and are dropped by OfType. For example,
            // three ids with one unknown yield two items.
            ExecuteSceneMethod(scene =>
            {
                // Copy everything that might be modified by the renderer thread while we're looking things up *before* looking things up
                var selectedIds = MarshallingHelper.MarshallToStructArray<ModelEntityId>((uint)numberOfSelectedEntities, selectedEntityIds)
                    .Select(id => entityType == SceneEntityType.Light
                        ? scene._interactiveLightLookup.TryGetValue(id.ModelId, out var entity) ? entity : null
                        : scene._itemLookup.TryGetValue(id, out var item) ? item : null)
                    .OfType<InteractiveSceneItem>()
                    .ToImmutableArray();
                scene.OnDragSelectionUpdated(entityType, selectionEvent, selectedIds);
            });
        }

        private void OnEntityMouseInteraction(
            SceneEntityType entityType, uint modelId, uint instanceId, EntityInteractionEventKind change,
            ref EltadorAPI.EntityMouseInteractionParams interactionParams)
        {
            // A ref parameter cannot be captured by the lambda, so a copy is taken. For every kind
            // other than MouseMove the copy is default rather than the renderer's values.
            var safeParams = change == EntityInteractionEventKind.MouseMove
                ? interactionParams
                : default; // parameters are only set for move events
            ExecuteSceneMethod(scene =>
            {
                // The scene receives the copy by ref, so anything it writes there does not reach
                // the renderer's struct.
                scene.OnEntityMouseInteraction(entityType, modelId, instanceId, change, ref safeParams);
            });
        }

        /// <summary>
        /// Like the other forwarders below, this one is dropped when no scene is active, and any
        /// exception from the scene handler is swallowed by ExecuteSceneMethod.
        /// </summary>
        private void OnPlaceholderTransformed(uint placeholderId, uint instanceId, mat4 transformation)
        {
            ExecuteSceneMethod(scene =>
            {
                scene.OnPlaceholderTransformed(placeholderId, instanceId, transformation);
            });
        }

        private void OnPlaceholderTransformationStatusChanged(
            uint placeholderId, uint instanceId, EltadorAPI.PlaceholderTransformationOperationChange newStatus)
        {
            ExecuteSceneMethod(scene =>
            {
                scene.OnPlaceholderTransformationStatusChanged(placeholderId, instanceId, newStatus);
            });
        }

        private void OnPlaceholderPlaced(uint placeholderId, uint instanceCount, PlaceholderTransformation transformation)
        {
            ExecuteSceneMethod(scene =>
            {
                scene.OnPlaceholderPlaced(placeholderId, instanceCount, transformation);
            });
        }

        private void OnAreaSelectionStateChanged(bool isActive)
        {
            ExecuteSceneMethod(scene =>
            {
                scene.OnAreaSelectionStateChanged(isActive);
            });
        }

        private void OnAreaSelectionChanged()
        {
            ExecuteSceneMethod(scene =>
            {
                scene.OnAreaSelectionChanged();
            });
        }

        private void OnGroupTranslationCallback(GroupDragState dragState, ref vec3 translation)
        {
            // Copied because the ref parameter cannot be captured by the lambda; the scene
            // receives the value, so nothing is written back through translation.
            vec3 localTranslation = translation;
            ExecuteSceneMethod(scene =>
            {
                scene.OnGroupTranslationChanged(dragState, localTranslation);
            });
        }

        /// <summary>
        /// Only registered inside the OperatingSystem.IsWindows branch of OnEltadorStarted.
        /// </summary>
        [SupportedOSPlatform("windows")]
        private void OnInvalidSurfaceClickCallback()
        {
            ExecuteSceneMethod(scene =>
            {
                scene.OnInvalidSurfaceClick();
            });
        }

        [SupportedOSPlatform("windows")]
        private void OnMouseMoveAfterInvalidSurfaceClickCallback()
        {
            ExecuteSceneMethod(scene =>
            {
                scene.OnMouseMoveAfterInvalidSurfaceClick();
            });
        }
    }

    /// <summary>
    /// Values from OnNext are ignored. Completion and error both end the scene's placeholder
    /// creation in the same way.
    /// </summary>
    private class PlaceholderCreationObserver: IObserver<mat4>
    {
        private readonly Scene _scene;
        private readonly PlaceholderCreationEventArgs _eventArgs;

        public PlaceholderCreationObserver(Scene scene, PlaceholderCreationEventArgs eventArgs)
        {
            _scene = scene;
            _eventArgs = eventArgs;
        }

        public void OnCompleted()
        {
            Unregister();
        }

        public void OnError(Exception error)
        {
            Unregister();
        }

        public void OnNext(mat4 value)
        {
        }

        private void Unregister()
        {
            // The field is cleared only while it still holds this observer's event args, so the
            // end of an older creation cannot clear a newer one. IsPlaceholderCreationInProgress
            // is raised in both cases.
            Interlocked.CompareExchange(ref _scene._placeholderCreationEvent, null, _eventArgs);
            _scene.OnPropertyChanged(nameof(IsPlaceholderCreationInProgress));
        }
    }

    private class DistributionAreaObserver: IObserver<bool>
    {
        private readonly Scene _scene;
        private readonly PlaceholderDistributionEventArgs _eventArgs;

        public DistributionAreaObserver(Scene scene, PlaceholderDistributionEventArgs eventArgs)
        {
            _scene = scene;
            _eventArgs = eventArgs;
        }

        public void OnCompleted()
        {
            Unregister();
        }

        public void OnError(Exception error)
        {
            Unregister();
        }

        public void OnNext(bool value)
        {
        }

        private void Unregister()
        {
            // Same compare-and-clear as the creation observer, so only the distribution this
            // observer belongs to is ended.
            Interlocked.CompareExchange(ref _scene._distributionAreaEventArgs, null, _eventArgs);
            // Effects are refreshed only while interaction is enabled and the scene is not
            // disposed, and only for model instances whose Effect is set.
            if (_scene is { IsInteractionEnabled: true, IsDisposed: false } scene)
            {
                _scene.UpdateItemEffects(_scene._modelInstances.Keys.Where(static i => i.Effect is not null));
            }
        }
    }

    /// <summary>
    /// Contains the state of an asynchronous update operation.
    /// The prepare phase is only needed when updating the world, no update is performed when switching the main scene or updating asynchronously.
    /// The actual update is ran during renderer update (triggered by Eltador). Because these updates are run in the
    /// control thread context it is important to keep the time for holding the lock as short as possible.
    /// </summary>
    private partial class UpdateJob
    {
        private readonly Scene _scene;
        /// <summary>
        /// A concurrent bag lets OnError add errors from several threads at once without extra
        /// locking.
        /// </summary>
        private readonly ConcurrentBag<SceneModelException> _errors = new();
        private readonly IProgress<double>? _progress;
        private readonly Logger? _logger;

        /// <summary>
        /// Read inside the snapshot lock, so it matches the item snapshot taken in the same locked
        /// block.
        /// </summary>
        private readonly uint _sceneVersion;
        private readonly ModelJob[] _modelJobItems;
        private readonly Dictionary<object, (uint? ModelId, Model Model)> _removedModels = new();
        /// <summary>
        /// Built after the lock is released from the job items: each item's own ModelKey plus its
        /// AdditionalModelKeys, with duplicates collapsed.
        /// </summary>
        private readonly HashSet<object> _jobModelKeys;
        private readonly List<Material> _replacementMaterials = new();
        private readonly LightJob[] _lightJobItems;
        private readonly ImmutableArray<vec4> _sectionPlanes;
        private readonly ImmutableArray<View> _views;
        private readonly SoundJob[] _soundJobItems;
        private readonly HashSet<object> _changedObjects = new();
        private readonly bool _effectsAvailable;

        private RendererUpdateCategories _changes;
        private Action<IEltadorApiScope>? _postUpdateJob;

        /// <summary>
        /// _effectsAvailable is computed before the lock is taken; it is true only when interaction
        /// is enabled and no placeholder distribution is in progress. The finally block releases
        /// the snapshot lock even if collecting the items throws.
        /// </summary>
        private UpdateJob(Scene scene, IProgress<double>? progress, Action<IEltadorApiScope>? postUpdateJob)
        {
            _scene = scene;
            _progress = progress;
            _logger = _scene.GetLogger(LogArea.WorldUpdate);
            _postUpdateJob = postUpdateJob;
            _effectsAvailable = scene.IsInteractionEnabled && !scene.IsPlaceholderDistributionInProgress;
            scene.EnterSnapshotGenerateLock();
            try
            {
                _sceneVersion = scene._version;
                // Each collection walks the descendants separately, so an item that matches more
                // than one type, such as a visual item that also provides lights, gets a job in
                // each list.
                _modelJobItems = GetDescendants(scene)
                    .OfType<VisualSceneItem>()
                    .Select(item => new UpdateJob.ModelJob(item)).ToArray();
                _soundJobItems = GetDescendants(scene)
                    .OfType<SoundSceneItem>()
                    .Select(item => new UpdateJob.SoundJob(item))
                    .ToArray();
                _lightJobItems = GetDescendants(scene)
                    .OfType<ILightsProvider>()
                    .Select(item => new UpdateJob.LightJob(item))
                    .ToArray();
                _sectionPlanes = scene.SectionPlanes;
                _views = scene.Views;
            }
            finally
            {
                _scene.ExitSnapshotGenerateLock();
            }
            // Reads only the job items, not the scene, so it can run outside the lock.
            _jobModelKeys = _modelJobItems
                .SelectMany(ji => ji.AdditionalModelKeys.Append(ji.SceneInstance.ModelKey))
                .ToHashSet();
        }

        /// <summary>
        /// Builds the snapshot and executes it synchronously; scene changes made after the
        /// constructor's locked block are not part of this job.
        /// </summary>
        public static UpdateResult StartNew(
            Scene scene, bool clearWorld, IProgress<double>? progress,
            Action<IEltadorApiScope>? postUpdateJob, CancellationToken cancellationToken)
        {
            return new UpdateJob(scene, progress, postUpdateJob).Execute(clearWorld, cancellationToken);
        }

        /// <summary>
        /// Marked as non-user code so the debugger's Just My Code setting treats this method as
        /// external and steps over it.
        /// </summary>
        [DebuggerNonUserCode]
        private void OnError(SceneModelException ex)
        {
            _logger?.Invoke(ex.ToString(), null);
            // The error is logged first if a logger exists, then collected rather than thrown, so
            // the job keeps running.
            _errors.Add(ex.WithCapturedStack(1));
        }
    }
}
