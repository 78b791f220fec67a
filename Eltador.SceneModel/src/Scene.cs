/*
 * Keeps a scene's state and keeps it in step with one renderer instance. A version counter goes up
 * on each invalidation, and the renderer counts as stale whenever that counter differs from the
 * renderer version or the scene is not the instance's active scene. Delta and full updates go
 * through EnqueueUpdateTask. A delta update with nothing to do returns at once. Intersection and
 * bounding-box queries run as a post-update job, and renderer callbacks complete their
 * TaskCompletionSources. A proxy per renderer instance holds the active scene, the headless flag
 * and the update queue that scenes share. Disposal stops queued work, waits for this scene's
 * running update, then clears the world if nothing else is queued.
 */
using System;
using System.Collections;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Collections.Immutable;
using System.ComponentModel;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Threading;
using System.Threading.Tasks;
using Eltador.RendererApi;
using GlmSharp;

namespace Eltador.SceneModel
{
    public partial class Scene : INotifyPropertyChanged, IAsyncDisposable, IDisposable
    {
        #region Fields
        /// <summary>
        /// The renderer instance. Its API is reached only through BeginApiScope, and it is also the
        /// key for the proxy lookup shared by every scene on that instance.
        /// </summary>
        private readonly IEltadorInstance _eltador;
        /// <summary>
        /// This is the continuation of the caller's load task, not the task itself. It faults with
        /// SceneModelException when startup faults, and it is handed to a newly created proxy.
        /// </summary>
        private readonly Task _eltadorLoadTask;
        /// <summary>
        /// Set once by whichever of Dispose or DisposeAsync runs first, so both share one disposal
        /// run.
        /// </summary>
        private Task? _disposeTask;
        private readonly DefaultMaterialWrapper _defaultMaterial = new();
        /// <summary>
        /// Compared against _version by IsRendererStale.
        /// </summary>
        private uint _rendererVersion;
        /// <summary>
        /// Incremented atomically by OnSceneInvalidated and reset to 0 by ClearRendererData.
        /// </summary>
        private uint _version;
        /// <summary>
        /// While this is nonzero, invalidations still bump _version but do not raise
        /// RendererStateInvalidated.
        /// </summary>
        private uint _batchDepth = 0;
        /// <summary>
        /// Enforced by the SectionPlanes setter.
        /// </summary>
        public const int MaxSectionPlanes = 7;
        /// <summary>
        /// Orders the IsDisposed flag against cancelling and disposing _updateQueueCts, so the
        /// load-failure callback and disposal never cancel a disposed source.
        /// </summary>
        private readonly Lock _updateQueueDisposeLock = new();
        /// <summary>
        /// Cancelled when the load task does not succeed and when the scene is disposed.
        /// </summary>
        private CancellationTokenSource _updateQueueCts = new();
        private bool _isInteractionEnabled;
        private bool _ignoreHitTestOcclusion;
        private DragSelectionEventArgs? _dragSelectEvent;
        private bool _isDragSelectionEnabled;
        private PlaceholderTransformationEventArgs? _placeholderTransformationEvent;
        private PlaceholderCreationEventArgs? _placeholderCreationEvent;
        private GroupTranslationState? _groupTranslationRendererState;
        private HashSet<VisualSceneItem>? _groupTranslationLiveItems;
        /// <summary>
        /// The setter of GroupTranslationState keeps _groupTranslationItemSet in step with this
        /// state.
        /// </summary>
        private GroupTranslationState? _groupTranslationState;
        private HashSet<VisualSceneItem>? _groupTranslationItemSet;
        private GroupTranslationEventArgs? _groupTranslationEvent;
        private PlaceholderDistributionEventArgs? _distributionAreaEventArgs;
        private MultiAssetPlacementAreaSelectionMethod _distributionAreaType;
        private float _distributionAreaRectangleWidth;
        private PlaceholderEditState? _placeholderEditRendererState;
        private PlaceholderEditState? _placeholderEditState;
        private float _placeholderRotationSnappingDegrees;
        private ImmutableHashSet<SceneModelException> _previousUpdateErrors = ImmutableHashSet<SceneModelException>.Empty;
        /// <summary>
        /// The material, model, instance, sound and light counters start at 10000. The group
        /// counter starts at 10002, past both reserved group ids.
        /// </summary>
        private uint _nextMaterialId = InteractionEntityGroupId;
        private uint _nextModelId = InteractionEntityGroupId;
        private uint _nextInstanceId = InteractionEntityGroupId;
        /// <summary>
        /// Reserved group id for interaction entities.
        /// </summary>
        internal const int InteractionEntityGroupId = 10000;
        /// <summary>
        /// Reserved group id for group translation, one above the interaction group.
        /// </summary>
        internal const int GroupTranslationGroupId = 10001;
        private int _nextGroupId = GroupTranslationGroupId + 1;
        private int _nextSoundId = InteractionEntityGroupId;
        private uint _nextLightId = InteractionEntityGroupId;

        /// <summary>
        /// Visual property changes take the read side, so many of them run at once. Snapshot
        /// generation takes the write side, so it waits for changes in flight and blocks new ones.
        /// </summary>
        private readonly ReaderWriterLockSlim _visualPropertyChangeLock = new();

        /// <summary>
        /// Maps each material to its renderer id. IsDefaultMaterial looks up DefaultMaterial here.
        /// </summary>
        private readonly ConcurrentDictionary<Material, uint> _materials = new();

        /// <summary>
        /// The model maps below are keyed by the model key object.
        /// </summary>
        private readonly ConcurrentDictionary<object, Model> _models = new();
        /// <summary>
        /// GetSceneEntityType reads the exact model type stored here.
        /// </summary>
        private readonly ConcurrentDictionary<object, Type> _modelTypes = new();
        /// <summary>
        /// A key is present only while its model is uploaded, which is what
        /// IsModelUploadedToRenderer and ForceModelRefresh test.
        /// </summary>
        private readonly ConcurrentDictionary<object, uint> _modelRendererIds = new();
        /// <summary>
        /// Holds the renderer id a key had when it was first force-refreshed. A key already here is
        /// skipped by later refreshes.
        /// </summary>
        private readonly ConcurrentDictionary<object, uint> _updatedModelKeys = new();
        /// <summary>
        /// Maps each item to its live instance. ForceModelRefresh compares that instance's ModelKey
        /// to find the item under placeholder edit.
        /// </summary>
        private readonly ConcurrentDictionary<VisualSceneItem, ModelInstance> _modelInstances = new();
        private readonly ConcurrentDictionary<object, ImmutableHashSet<Material>> _modelMaterials = new();

        /// <summary>
        /// Starts as Empty rather than default, so the getter does not return a default array
        /// before the first assignment.
        /// </summary>
        private ImmutableArray<vec4> _sectionPlanes = ImmutableArray<vec4>.Empty;

        private readonly ConcurrentDictionary<object, Light[]> _lightDefinitions = new();
        private readonly ConcurrentDictionary<ILightsProvider, Dictionary<Light, uint>> _lightIds = new();
        private readonly ConcurrentDictionary<ILightsProvider, LightsInstance> _lightProviderInstances = new();

        /// <summary>
        /// Resolves renderer entity ids back to items. QueryIntersectionsAsync casts these entries
        /// to VisualSceneItem.
        /// </summary>
        private readonly ConcurrentDictionary<ModelEntityId, InteractiveSceneItem> _itemLookup = new();
        private readonly ConcurrentDictionary<uint, InteractiveSceneItem> _interactiveLightLookup = new();
        /// <summary>
        /// A plain HashSet, emptied by ClearLightIconCache and trimmed per light by
        /// InvalidateLightIcons.
        /// </summary>
        private readonly HashSet<SingleLightItem> _shownLightIcons = new();
        private readonly ConcurrentDictionary<SoundSceneItem, SoundInstance> _soundInstances = new();
        private ImmutableArray<View> _views = ImmutableArray<View>.Empty;

        /// <summary>
        /// Both semaphores allow one holder at a time, and DisposeInternalAsync disposes them.
        /// </summary>
        private SemaphoreSlim _beginPlaceholderCreationSemaphore = new(1, 1);
        private readonly SemaphoreSlim _createDistributionSemaphore = new(1, 1);

        private float _brushRadius = 1;
        private float _minimumPlaceholderScale = 0.01f;

        /// <summary>
        /// A list of item changes queued and picked up by a renderer update.
        /// These changes will be thrown away at dispose time.
        /// </summary>
        private readonly List<VisualSceneItem> _pendingEffectUpdates = [];
        /// <summary>
        /// Each pending list is locked on itself, as DisposeInternalAsync does when it clears it.
        /// </summary>
        private readonly List<VisualSceneItem> _pendingIsInteractiveUpdates = [];
        private readonly List<SingleLightItem> _pendingLightIconUpdates = [];
        #endregion

        #region Properties/Events
        /// <summary>
        /// Defaults to the runtime type name. Derived scenes may replace it through init.
        /// </summary>
        public string Name { get; protected init; }

        /// <summary>
        /// Created with this scene as owner, after the first headless check in the constructor.
        /// </summary>
        protected internal SceneItemCollection Children { get; }

        public Material DefaultMaterial
        {
            get => _defaultMaterial;
            // Init wraps the given material in a new DefaultMaterialWrapper, so the field is never
            // replaced by the caller's instance.
            protected init => _defaultMaterial = new(value);
        }

        public event PropertyChangedEventHandler? PropertyChanged;

        /// <summary>
        /// Raised from OnSceneInvalidated only when no batch is open.
        /// </summary>
        public event EventHandler<EventArgs>? RendererStateInvalidated;

        public ImmutableArray<vec4> SectionPlanes
        {
            get => _sectionPlanes;
            // A default or empty array is always accepted, while more than MaxSectionPlanes throws
            // before any state changes.
            set
            {
                if (!value.IsDefaultOrEmpty && value.Length > MaxSectionPlanes)
                    throw new ArgumentException($"{value.Length} section planes provided, but only {MaxSectionPlanes} are supported.");
                // ImmutableArray equality compares the underlying array reference, so SetProperty
                // reports a change for a new array with equal elements. Invalidation therefore
                // also requires the structural check. Assigning a fresh copy of the same planes
                // raises PropertyChanged but does not invalidate.
                bool isNoChange = StructuralComparisons.StructuralEqualityComparer.Equals(_sectionPlanes, value);
                if (SetProperty(ref _sectionPlanes, value) && !isNoChange)
                    OnSceneInvalidated();
            }
        }

        public ImmutableArray<View> Views
        {
            get => _views;
            set
            {
                // Same as SectionPlanes: a new array holding equal views raises PropertyChanged
                // without invalidating the scene.
                bool isNoChange = StructuralComparisons.StructuralEqualityComparer.Equals(_views, value);
                if (SetProperty(ref _views, value) && !isNoChange)
                    OnSceneInvalidated();
            }
        }

        /// <summary>
        /// Raised by ForceModelRefresh with only the keys it actually refreshed.
        /// </summary>
        public event EventHandler<ModelKeysEventArgs>? ModelsForceRefreshed;

        /// <summary>
        /// GetLogger returns null unless this is set.
        /// </summary>
        public bool IsLoggingEnabled { get; protected set; }
        #endregion properties
        #region Constructor

        public Scene(IEltadorInstance eltador, Task eltadorLoadTask)
        {
            // The name defaults to the runtime type name.
            Name = GetType().Name;
            _eltador = eltador;
            // Headless mode and the EltadorStopped subscription are wired up only after the load
            // task finishes. Callers see the continuation, so a startup failure surfaces through
            // this task as a SceneModelException. The proxy lock keeps a continuation that runs at
            // once from creating the proxy before this field is set.
            lock (EltadorProxies)
                _eltadorLoadTask = eltadorLoadTask.ContinueWith(OnEltadorLoadTaskCompleted);
            // Checks headless mode right away in case the API is already usable. The load
            // continuation repeats the check once loading completes.
            using (var eltadorApi = eltador.BeginApiScope())
            {
                if (eltadorApi.TryGetHeadlessApi(out var headlessApi))
                    UpdateIsHeadless(headlessApi);
            }
            Children = new(this);
        }

        /// <summary>
        /// On success, subscribes to EltadorStopped and re-reads headless mode. On failure or
        /// cancellation, cancels the update queue. On a fault it also logs and throws, which faults
        /// _eltadorLoadTask. A cancelled load returns normally, so the continuation itself
        /// completes successfully.
        /// </summary>
        private void OnEltadorLoadTaskCompleted(Task loadTask)
        {
            if (loadTask.IsCompletedSuccessfully)
            {
                _eltador.EltadorStopped += OnEltadorStopped;
                using (var eltadorApi = _eltador.BeginApiScope())
                    if (eltadorApi.TryGetHeadlessApi(out var headlessApi))
                        UpdateIsHeadless(headlessApi);
            }
            else
            {
                // Shut down the update queue, to avoid a crash if the client application waits for the task within DisposeInternalAsync
                using (_updateQueueDisposeLock.EnterScope())
                    if(!IsDisposed) // This could race out of bounds if the Scene is disposed, but the load task later fails with a cancellation as a result of the startup services being cancelled.
                        _updateQueueCts.Cancel();
                // Re-raise exceptions from Eltador's startup through the load task
                if (loadTask.IsFaulted)
                {
                    // Wraps the first inner exception of the load task's AggregateException.
                    SceneModelException exception = new("Eltador failed to start", loadTask.Exception!.InnerException);
                    GetLogger(LogArea.Startup)?.Invoke($"{exception.Message}: {exception.InnerException!.Message}", null);
                    throw exception;
                }
            }
        }
        #endregion
        #region Commands
        /// <summary>
        /// Throws SceneModelException if the headless query fails. The flag is stored on the shared
        /// proxy, so every scene on this instance sees it. Interaction and drag selection are
        /// switched off through their setters, which only throw when enabling, so setting false is
        /// always allowed here.
        /// </summary>
        private void UpdateIsHeadless(IEltadorHeadlessApi headlessApi)
        {
            Verify(headlessApi.IsHeadlessModeEnabled(out bool isEnabled));
            GetOrCreateEltadorProxy().IsHeadless = isEnabled;
            if (IsHeadless)
            {
                IsInteractionEnabled = false;
                IsDragSelectionEnabled = false;
            }
        }

        #region Disposal
        public bool IsDisposed { get; private set; }

        /// <summary>
        /// Blocks the calling thread on the shared disposal task. A second call waits on the same
        /// task.
        /// </summary>
        public void Dispose()
        {
            GC.SuppressFinalize(this);
            (_disposeTask ??= DisposeInternalAsync()).Wait();
        }

        public ValueTask DisposeAsync()
        {
            GC.SuppressFinalize(this);
            return new(_disposeTask ??= DisposeInternalAsync());
        }
        
        /// <summary>
        /// The update queue is cancelled first and the pending lists are emptied, so no further
        /// renderer work for this scene gets picked up. Then IsDisposed is set and the CTS is
        /// disposed under the lock. Next, this scene's running update is awaited and the world is
        /// cleared only if the queue is empty. Finally the active scene is released and all
        /// renderer-side bookkeeping is dropped.
        /// </summary>
        protected virtual async Task DisposeInternalAsync()
        {
            _updateQueueCts.Cancel();
            lock (_pendingEffectUpdates) _pendingEffectUpdates.Clear();
            lock (_pendingIsInteractiveUpdates) _pendingIsInteractiveUpdates.Clear();
            lock (_pendingLightIconUpdates) _pendingLightIconUpdates.Clear();
            using (_updateQueueDisposeLock.EnterScope())
            {
                // IsDisposed is set under the same lock that OnEltadorLoadTaskCompleted uses
                // before it cancels, so that callback never cancels a disposed source.
                IsDisposed = true;
                _eltador.EltadorStopped -= OnEltadorStopped;
                _updateQueueCts.Dispose();
            }

            CancelObservables("Scene disposed");
            Task? pendingUpdateTask = null;
            IfActiveScene(proxy =>
            {
                // Only the head of the queue is inspected. Its task counts only if it has started,
                // meaning it is neither Created nor WaitingForActivation, and only if it belongs
                // to this scene.
                proxy.UpdateQueue.TryPeek(out var work);
                if (work.task is { Status: not TaskStatus.Created and not TaskStatus.WaitingForActivation }
                    && work.scene == this)
                    pendingUpdateTask = work.task;
            });
            // Awaited outside IfActiveScene, which holds the queue lock. Its exceptions are
            // swallowed so disposal always finishes.
            if (pendingUpdateTask is not null)
                try { await pendingUpdateTask.ConfigureAwait(false); } catch { }

            // Checked again because another scene may have become active while the pending update
            // was awaited.
            IfActiveScene(proxy =>
            {
                if (proxy.UpdateQueue.Count == 0)
                    using (var eltadorApi = _eltador.BeginApiScope())
                    {
                        // Remove any lingering attempts to add section planes
                        if (eltadorApi.TryGetSectionPlanesApi(out var sectionPlanesApi))
                            sectionPlanesApi.RemoveAllSectionPlanes();
                        // Clear the world one last time,
                        // only if we know that there is no outstanding update command scheduled which would then re-upload models,
                        // depending on when it gets executed (in particular, if this may happen after another scene successfully uploads its models).
                        if (eltadorApi.TryGetWorldApi(out var worldApi))
                        {
                            worldApi.ClearWorld();
                            worldApi.UpdateWorld(null);
                        }
                    }
                // Released even when the queue was not empty, so IsActiveScene becomes false and
                // later IfActiveScene calls from this scene do nothing.
                proxy.ActiveScene = null;
            });
            // Resets the renderer id maps, the interactive lookups and _version to 0.
            ClearRendererData();
            _beginPlaceholderCreationSemaphore.Dispose();
            _createDistributionSemaphore.Dispose();
        }
        #endregion
        #region Public API commands
        public void ClearLightIconCache()
        {
            _shownLightIcons.Clear();
        }

        /// <summary>
        /// Removes only the given lights from the shown set. Lights that are not present are
        /// ignored.
        /// </summary>
        public void InvalidateLightIcons(params IEnumerable<SingleLightItem> lights)
        {
            foreach (var item in lights)
                _shownLightIcons.Remove(item);
        }

        /// <summary>
        /// Resets mouse state on every interactive item and light before the lookups are dropped,
        /// so no item keeps hover or press state.
        /// </summary>
        private void ClearInteractiveItems()
        {
            foreach (var item in _itemLookup.Values.Concat(_interactiveLightLookup.Values))
                item.ResetMouseState();
            _itemLookup.Clear();
            _interactiveLightLookup.Clear();
            ClearLightIconCache();
        }

        /// <summary>
        /// Also used at disposal, and clears the interactive lookups and light icon cache through
        /// ClearInteractiveItems.
        /// </summary>
        private void ClearRendererData()
        {
            _modelRendererIds.Clear();
            _modelInstances.Clear();
            _lightProviderInstances.Clear();
            _lightIds.Clear();
            _materials.Clear();
            ClearInteractiveItems();
            _soundInstances.Clear();
            _version = 0;
        }

        /// <summary>
        /// Each top-level child comes before its own descendants. The order within those
        /// descendants is whatever SceneItem.GetDescendants yields.
        /// </summary>
        public static IEnumerable<SceneItem> GetDescendants(Scene scene)
        {
            return scene.Children.SelectMany(i => SceneItem.GetDescendants(i).Prepend(i));
        }
        #endregion public API commands
        #endregion

        /// <summary>
        /// The read side of the change lock. Each Enter must be matched by Exit on the same thread,
        /// as ReaderWriterLockSlim requires.
        /// </summary>
        internal void EnterChangeLock()
        {
            _visualPropertyChangeLock.EnterReadLock();
        }

        internal void ExitChangeLock()
        {
            _visualPropertyChangeLock.ExitReadLock();
        }

        /// <summary>
        /// The write side of the change lock. It waits until every change lock holder has exited.
        /// </summary>
        internal void EnterSnapshotGenerateLock()
        {
            _visualPropertyChangeLock.EnterWriteLock();
        }

        internal void ExitSnapshotGenerateLock()
        {
            _visualPropertyChangeLock.ExitWriteLock();
        }

        /// <summary>
        /// Check whether the material that the client/end user will get for free in all shapes is identified with the specified ID by the renderer.
        /// </summary>
        internal bool IsDefaultMaterial(int materialId)
        {
            // Returns false while the default material has no renderer id yet. The uint id is
            // widened for comparison, so a negative materialId never matches.
            return _materials.TryGetValue(DefaultMaterial, out uint id) && id == materialId;
        }

        internal void OnSceneInvalidated()
        {
            if (IsDisposed)
                return; // Invalidation should be blocked at the caller level, e.g. the items list and the scene should not be modified after the items begin disposal.
            // Captured before the increment so IsRendererStale is announced only on the
            // fresh-to-stale transition. Three invalidations in a row raise that PropertyChanged
            // at most once.
            bool wasFresh = !IsRendererStale;
            Interlocked.Increment(ref _version);
            if (wasFresh) // Was changed from fresh to stale, and now OnSceneInvalidated is being called
                OnPropertyChanged(nameof(IsRendererStale));

            // Inside a batch the version still rises, so staleness stays accurate and only the
            // event is held back.
            if (_batchDepth != 0) return;
            RendererStateInvalidated?.Invoke(this, EventArgs.Empty);
        }
        /// <summary>
        /// Stale when the version differs from the renderer version or another scene is active.
        /// Reading it after disposal throws ObjectDisposedException, which OnSceneInvalidated
        /// avoids by returning early.
        /// </summary>
        public bool IsRendererStale
        {
            get
            {
                ObjectDisposedException.ThrowIf(IsDisposed, this);
                return _version != _rendererVersion || !IsActiveScene;
            }
        }


        /// <summary>
        /// A no-op hook that derived scenes override to receive log output.
        /// </summary>
        protected virtual void OnLogEvent(LogArea area, string message, IEnumerable<SceneItem>? items = null)
        {
        }

        /// <summary>
        /// Returns null when logging is off. Callers use ?.Invoke, so the message string is not
        /// even built in that case.
        /// </summary>
        protected Logger? GetLogger(LogArea area)
        {
            if (!IsLoggingEnabled)
                return null;
            return (message, items) => OnLogEvent(area, message, items);
        }

        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = "")
        {
            PropertyChanged?.Invoke(this, new(propertyName));
        }

        public Task<UpdateResult> RendererDeltaUpdateAsync(IProgress<double>? progress, CancellationToken cancellationToken = default)
            => RendererDeltaUpdateAsync(progress, null, cancellationToken);

        public Task<UpdateResult> RendererDeltaUpdateAsync(CancellationToken cancellationToken = default)
            => RendererDeltaUpdateAsync(null, null, cancellationToken);

        /// <summary>
        /// A fresh scene with no post-update job reports full progress and returns
        /// UpdateResult.Empty without queueing. Otherwise the work is queued and the queue's
        /// isSceneSwitch flag is passed through.
        /// </summary>
        private Task<UpdateResult> RendererDeltaUpdateAsync(IProgress<double>? progress, Action<IEltadorApiScope>? postUpdateJob, CancellationToken cancellationToken = default)
        {
            if (!IsRendererStale && postUpdateJob is null)
            {
                progress?.Report(1);
                return Task.FromResult(UpdateResult.Empty);
            }

            return EnqueueUpdateTask((isSceneSwitch) => UpdateRendererAsync(isSceneSwitch, progress, postUpdateJob, cancellationToken), cancellationToken);
        }

        /// <summary>
        /// This resets model/instance IDs.
        /// </summary>
        public Task<UpdateResult> RendererFullUpdateAsync(IProgress<double>? progress, CancellationToken cancellationToken = default)
            => EnqueueUpdateTask((isSceneSwitch) => UpdateRendererAsync(true, progress, null, cancellationToken), cancellationToken);

        /// <summary>
        /// Both full-update overloads pass true to UpdateRendererAsync whatever isSceneSwitch the
        /// queue supplies.
        /// </summary>
        public Task<UpdateResult> RendererFullUpdateAsync(CancellationToken cancellationToken = default)
            => RendererFullUpdateAsync(null, cancellationToken);

        internal bool IsModelUploadedToRenderer(object modelKey) => _modelRendererIds.ContainsKey(modelKey);

        /// <summary>
        /// Invalidations are held back only while _batchDepth is nonzero.
        /// </summary>
        public IDisposable BeginBatchUpdate()
        {
            return new BatchUpdateScope(this);
        }

        /// <summary>
        /// Only keys that are uploaded and not already pending refresh are taken. For keys {A, B,
        /// A} with only A uploaded, the first A is recorded, B is skipped, and the second A is
        /// skipped because it is now in _updatedModelKeys. The event and a single invalidation fire
        /// only if something was refreshed.
        /// </summary>
        public void ForceModelRefresh(ICollection<object> keys)
        {
            var refreshedKeys = new List<object>(keys.Count);
            foreach (var key in keys)
                if (!_updatedModelKeys.ContainsKey(key) && _modelRendererIds.TryGetValue(key, out uint rendererIdAtFirstEdit))
                {
                    // Keeps the renderer id from the first refresh; later refreshes of the same
                    // key leave it alone.
                    _updatedModelKeys[key] = rendererIdAtFirstEdit;
                    refreshedKeys.Add(key);
                    // Ensure highlights are updated. More reliable than updating when the changes are cleared in response to the event below.
                    if (this.PlaceholderEditState is { Item: { RendererInstanceID: not null } modifiedItem } editState
                        && _modelInstances.TryGetValue(modifiedItem, out var liveInstance) && object.Equals(liveInstance.ModelKey, key))
                    {
                        // Byte-identical reassignment of the same value will be ignored by the INPC system. Construct a new one.
                        this.PlaceholderEditState = default;
                        this.PlaceholderEditState = editState;
                    }
                }
            if (refreshedKeys.Count > 0)
            {
                ModelsForceRefreshed?.Invoke(this, new(refreshedKeys));
                OnSceneInvalidated();
            }
        }

        /// <summary>
        /// Rejects headless mode and items from other scenes. The query is sent from a post-update
        /// job. If any item has no renderer instance, the job records every such item and sends
        /// nothing, and the method throws ArgumentException listing their names. The API scope is
        /// held until the result arrives and is disposed in finally.
        /// </summary>
        public async Task<ImmutableHashSet<VisualSceneItem>> QueryIntersectionsAsync(IEnumerable<VisualSceneItem> items, CancellationToken cancellationToken = default)
        {
            if(IsHeadless)
                throw new InvalidOperationException("Intersection queries are not available in Headless mode.");
            VerifyItemOwnership(items);
            Task<IntersectionQueryResult>? queryTask = null;
            VisualSceneItem[]? failedItems = null;
            var apiScope = _eltador.BeginApiScope();
            try
            {
                await RendererDeltaUpdateAsync(
                    null,
                    // Send the query at the start of the rendering thread's dedicated block, before the next frame is rendered
                    eltadorApi =>
                    {
                        if (eltadorApi.TryGetIntersectionApi(out var intersectionApi))
                        {
                            List<ModelEntityId> matchingModelIds = new();
                            List<ModelEntityId> matchingPlaceholderIds = new();
                            // Render model instances and placeholder instances go into separate id
                            // lists because the query takes them apart.
                            foreach (var item in items)
                            {
                                if (item.RendererInstanceID is uint id)
                                {
                                    if (item is RenderModelInstancesSceneItem)
                                        matchingModelIds.Add(new ModelEntityId(SceneEntityType.RenderModelInstances, id));
                                    else
                                        matchingPlaceholderIds.Add(new ModelEntityId(SceneEntityType.PlaceholderModelInstances, id));
                                }
                                else
                                    failedItems = items.Where(i => i.RendererInstanceID is null).ToArray();
                            }
                            if (failedItems != null)
                                return;
                            Guid queryId = Guid.NewGuid();
                            Verify(intersectionApi.SendIntersectionQuery(queryId, matchingModelIds, matchingPlaceholderIds, true, true));
                            // RunContinuationsAsynchronously keeps the awaiting code from running
                            // inline on the thread that invokes the renderer callback.
                            TaskCompletionSource<IntersectionQueryResult> tcs = new(TaskCreationOptions.RunContinuationsAsynchronously);
                            var taskStateTuple = (tcs, queryId);
                            IDisposable registration = cancellationToken.Register(_ =>
                            {
                                tcs.TrySetCanceled(cancellationToken);
                            }, null);
                            // Disposes the cancellation registration once the task completes in
                            // any way.
                            tcs.Task.ContinueWith(_ => registration.Dispose());
                            IntersectionQueryResultCallback callback =
                                (Guid resultId, IntPtr resultData) =>
                                {
                                    // The callback can report other queries, so results for a
                                    // different query id are ignored.
                                    if (taskStateTuple.queryId != resultId)
                                        return;
                                    // Copies the unmanaged result structure that the renderer
                                    // passes by pointer.
                                    IntersectionQueryResult? queryResult = Marshal.PtrToStructure<IntersectionQueryResult>(resultData);
                                    tcs.TrySetResult(queryResult);
                                };
                            Verify(intersectionApi.RegisterCallbackIntersectionQueryResult(callback));
                            queryTask = tcs.Task;
                        }
                        else throw new SceneModelException("Could not query the renderer for intersections.");
                    },
                    cancellationToken).ConfigureAwait(false);
                // A null task means the job returned early or never built the query.
                if (queryTask is null)
                {
                    if (failedItems is not null)
                        throw new ArgumentException($"{failedItems.Length} items could not be intersected as they are not visible in the renderer:\n" +
                                $"{string.Join('\n', failedItems.Select(i => i.Name))}");
                    throw new InvalidOperationException("Internal error: query task did not begin.");
                }
                IntersectionQueryResult queryResult = await queryTask.ConfigureAwait(false);
                Verify(queryResult.Result);

                HashSet<VisualSceneItem> intersections = new();
                // Each returned id is resolved through the lookup indexer, which throws
                // KeyNotFoundException if an id has no entry.
                foreach (var entityId in queryResult.IntersectingModelInstanceIds.Concat(queryResult.IntersectingPlaceholderInstanceIds))
                    intersections.Add((VisualSceneItem)_itemLookup[entityId]);
                return ImmutableHashSet.Create(intersections.ToArray());
            }
            finally { apiScope.Dispose(); }
        }
        /// <summary>
        /// Every item must map to one entity type. The first item fixes the type by its class, and
        /// each later item is compared through its live model key. Items without a renderer
        /// instance are skipped. The callback completes on the first result of that entity type,
        /// and a failed request faults the task.
        /// </summary>
        public async Task<BoundingBox> GetBoundingBoxAsync(IEnumerable<VisualSceneItem> items, CancellationToken cancellationToken = default)
        {
            VerifyItemOwnership(items);
            SceneEntityType? entityType = null;
            // Don't dispose within the handler callback, the renderer will error
            var apiScope = _eltador.BeginApiScope();
            Task<BoundingBox>? taskResult = null;
            try
            {
                if (apiScope.TryGetBoundingBoxApi(out var boundingBoxApi))
                {
                    await RendererDeltaUpdateAsync(
                        null,
                        // Send the request at the start of the rendering thread's dedicated block, before the next frame is rendered
                        eltadorApi =>
                        {
                            List<uint> ids = new();
                            foreach (var item in items)
                            {
                                switch (entityType)
                                {
                                    case null:
                                        entityType = item switch
                                        {
                                            RenderModelInstancesSceneItem => SceneEntityType.RenderModelInstances,
                                            PlaceholderInstancesSceneItem => SceneEntityType.PlaceholderModelInstances,
                                            var other => throw new NotImplementedException()
                                        };
                                        break;
                                    // Compares each later item's type against the first one and
                                    // throws ArgumentException naming the model type on a
                                    // mismatch.
                                    case var type when type != GetSceneEntityType(LiveModelKey(item)):
                                        throw new ArgumentException($"Cannot query bounding boxes for different types of items at the same time. Expected a {type}, got an {_models[LiveModelKey(item)].GetType().Name}.", nameof(items));
                                }
                                if (item.RendererInstanceID is uint id)
                                    ids.Add(id);
                            }
                            TaskCompletionSource<BoundingBox> tcs = new(TaskCreationOptions.RunContinuationsAsynchronously);
                            // Captured so the callback can discard bounding-box results for other
                            // entity types.
                            var taskStateTuple = (tcs: tcs, entityType: (SceneEntityType)entityType);
                            IDisposable registration = cancellationToken.Register(_ =>
                            {
                                tcs.TrySetCanceled(cancellationToken);
                            }, null);
                            tcs.Task.ContinueWith(_ => registration.Dispose());
                            BoundingBoxCallback callback =
                                (SceneEntityType resultEntityType, BoundingBox bounds) =>
                                {
                                    if (taskStateTuple.entityType != resultEntityType)
                                        return;
                                    tcs.TrySetResult(bounds);
                                };
                            Verify(boundingBoxApi.RegisterCallbackEntityBoundingBox(callback));
                            taskResult = tcs.Task;
                            // Registering the callback before the request means a synchronous
                            // reply is not missed.
                            var error = boundingBoxApi.RequestBoundingBox((SceneEntityType)entityType, [.. ids]);
                            if (error != EltadorResult.Success)
                                tcs.TrySetException(new SceneModelException(error.ToString()));
                        },
                        cancellationToken).ConfigureAwait(false);
                    // Awaited after the delta update returns, because the job only sets taskResult
                    // once it has run.
                    return await (taskResult ?? throw new InvalidOperationException());
                }
            }
            finally
            {
                apiScope.Dispose();
            }
            // Reached only when the bounding-box API is unavailable.
            throw new SceneModelException("Renderer failed to retrieve the requested bounding box.");
        }

        /// <summary>
        /// Subject to the same item rules as GetBoundingBoxAsync, whose combined box the camera is
        /// fitted to.
        /// </summary>
        public async Task<EltadorAPI.CameraParams?> GetCameraFocusedOnItemsAsync(IEnumerable<VisualSceneItem> items, CameraFocusStyle cameraFocusStyle = CameraFocusStyle.CurrentViewingAngle, CancellationToken cancellationToken = default)
        {
            BoundingBox combinedBoundingBox = await GetBoundingBoxAsync(items, cancellationToken).ConfigureAwait(false);
            return GetCameraFocusedOnBoundingBox(combinedBoundingBox, cameraFocusStyle);
        }

        private void VerifyItemOwnership(IEnumerable<SceneItem> items)
        {
            if (items.Any(i => i.Scene != this))
                throw new ArgumentException("Cannot process items from a different scene.", nameof(items));
        }

        /// <summary>
        /// Returns null for keys with no registered type. RenderModel and RPCModel both map to
        /// render model instances. The match is on the exact type, so any other type, including
        /// subclasses, throws NotImplementedException.
        /// </summary>
        private SceneEntityType? GetSceneEntityType(object modelKey)
        {
            if (_modelTypes.GetValueOrDefault(modelKey) is not Type type)
                return null;
            if (type == typeof(RenderModel) || type == typeof(RPCModel))
                return SceneEntityType.RenderModelInstances;
            if (type == typeof(PlaceholderModel))
                return SceneEntityType.PlaceholderModelInstances;
            throw new NotImplementedException();
        }

        /// <summary>
        /// Hidden from debugger stepping and stack traces, so a failure appears at the calling
        /// line.
        /// </summary>
        [DebuggerNonUserCode, StackTraceHidden]
        protected internal static void Verify(EltadorResult result)
        {
            if (result != EltadorResult.Success)
                throw new SceneModelException(result.ToString());
        }

        /// <summary>
        /// Assigns and raises PropertyChanged only when the comparer reports a difference, and
        /// returns whether it did.
        /// </summary>
        protected bool SetProperty<T>([NotNullIfNotNull(nameof(value))] ref T propertyVariable, T value, IEqualityComparer<T> comparer, [CallerMemberName] string propertyName = "")
        {
            bool areNotEqual = !comparer.Equals(propertyVariable, value);
            if (areNotEqual)
            {
                propertyVariable = value;
                OnPropertyChanged(propertyName);
            }
            return areNotEqual;
        }

        protected bool SetProperty<T>([NotNullIfNotNull(nameof(value))] ref T propertyVariable, T value, [CallerMemberName] string propertyName = "")
            => SetProperty(ref propertyVariable, value, EqualityComparer<T>.Default, propertyName);

        #region Extension Scenario Support

        /// <summary>
        /// The proxy is shared per renderer instance. The lock pairs with the constructor's lock,
        /// so a proxy is not created before _eltadorLoadTask is set.
        /// </summary>
        private EltadorProxy GetOrCreateEltadorProxy()
        {
            lock (EltadorProxies)
                return EltadorProxies.GetValue(_eltador, (i) => new EltadorProxy(i, _eltadorLoadTask));
        }

        /// <summary>
        /// False when no proxy exists yet. Otherwise the proxy's active scene is compared by
        /// reference.
        /// </summary>
        internal bool IsActiveScene {
            get
            {
                var hasProxy = EltadorProxies.TryGetValue(_eltador, out var eltadorProxy);
                return hasProxy && ReferenceEquals(eltadorProxy!.ActiveScene, this);
            }
        }

        /// <summary>
        /// False until a proxy exists for this instance.
        /// </summary>
        public bool IsHeadless
            => EltadorProxies.TryGetValue(_eltador, out EltadorProxy? headlessProxy) && headlessProxy.IsHeadless;


        private void IfActiveScene(Action action)
        {
            IfActiveScene(_ => action());
        }

        /// <summary>
        /// Runs the action under the proxy's queue lock, only while this scene is active. If no
        /// proxy exists, nothing happens. Actions therefore must not wait on queued update work.
        /// </summary>
        private void IfActiveScene(Action<EltadorProxy> action)
        {
            if (!EltadorProxies.TryGetValue(_eltador, out var proxy))
                return;
            lock (proxy.UpdateQueue)
                if (ReferenceEquals(proxy.ActiveScene, this))
                    action(proxy);
        }
        #endregion

        #region Interaction
        /// <summary>
        /// Enabling in headless mode throws, while disabling is always allowed. The renderer is
        /// told only when the value changes and this scene is active.
        /// </summary>
        public bool IsInteractionEnabled
        {
            get => _isInteractionEnabled;
            set
            {
                if (value && IsHeadless)
                    throw new InvalidOperationException("Cannot enable interaction in headless mode.");
                if (SetProperty(ref _isInteractionEnabled, value))
                    IfActiveScene(UpdateInteractionMode);
            }
        }

        public bool IgnoreHitTestOcclusion
        {
            get => _ignoreHitTestOcclusion;
            set
            {
                if (value && IsHeadless)
                    throw new InvalidOperationException("Cannot change interaction in headless mode.");
                if (SetProperty(ref _ignoreHitTestOcclusion, value))
                    IfActiveScene(() => IfActiveScene(UpdateInteractionMode));
            }
        }

        public bool IsDragSelectionEnabled
        {
            get => _isDragSelectionEnabled;
            set
            {
                if (value && IsHeadless)
                    throw new InvalidOperationException("Cannot enable drag select in headless mode.");
                if (SetProperty(ref _isDragSelectionEnabled, value))
                    IfActiveScene(UpdateDragSelectMode);
            }
        }

        /// <summary>
        /// True only while a drag-selection event exists and is active. The same applies to
        /// placeholder creation below.
        /// </summary>
        public bool IsDragSelectionInProgress => _dragSelectEvent is { IsActive: true };
        public bool IsPlaceholderCreationInProgress => _placeholderCreationEvent is { IsActive: true };

        /// <summary>
        /// Rebuilds the item set from the new state's items, or clears it for null. Each change
        /// invalidates the scene.
        /// </summary>
        public GroupTranslationState? GroupTranslationState
        {
            get => _groupTranslationState;
            set
            {
                if (SetProperty(ref _groupTranslationState, value))
                {
                    _groupTranslationItemSet = value?.Items.ToHashSet();
                    this.OnSceneInvalidated();
                }
            }
        }

        public bool IsPlaceholderDistributionInProgress => _distributionAreaEventArgs is { IsActive: true };

        #endregion
    }
}
