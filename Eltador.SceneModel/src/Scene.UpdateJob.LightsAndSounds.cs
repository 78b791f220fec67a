/*
 * Brings the renderer's lights and sound sources in line with the scene items collected for one
 * update job. For lights, each job item's new LightsInstance is compared with the instance the
 * scene last committed. Lights whose definitions dropped out are removed through the world API and
 * new ones are added, with renderer ids kept in the scene's per-provider dictionaries.
 * RemoveOldLights tears down providers missing from the job, and CleanupLightDefinitions prunes
 * definitions that no key still refers to. Sounds are split into removals, additions and updates
 * the same way. Successful changes set a renderer change category and record the item, while
 * failures go to OnError.
 */
using System.Collections.Concurrent;
using System.Collections.Immutable;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using Eltador.RendererApi;
using GlmSharp;
using ImmutableCollections;

namespace Eltador.SceneModel;

public partial class Scene : INotifyPropertyChanged, IAsyncDisposable, IDisposable {

    private partial class UpdateJob {

        /// <summary>
        /// Returns null when no provider changed or no SingleLightItem was committed. Otherwise it
        /// returns a callback that refreshes screenspace icons under the proxy's
        /// InstanceUpdateLock. Removals run before additions because an interactive item reuses its
        /// stored id for its replacement light, so the old light must be gone from the renderer
        /// first.
        /// </summary>
        private Action<IEltadorApiScope>? UpdateLightInstances(IEltadorWorldApi worldApi) {

            (LightsInstance? OldInstance, Light[]? OldLights, LightsInstance NewInstance, Light[]? NewLights)[] lightUpdates =
                _lightJobItems
                    .Select(ji => (OldInstance: _scene._lightProviderInstances.TryGetValue(ji.SceneInstance.Item, out LightsInstance? li) ? li: null, OldLights: li != null ? _scene._lightDefinitions.GetValueOrDefault(li.LightsKey) : null, NewInstance: ji.SceneInstance, 
                        NewLights: _scene._lightDefinitions.GetValueOrDefault(ji.SceneInstance.LightsKey)))
                    .Where(t => t.OldInstance != t.NewInstance)
                    .ToArray();
            // Job items whose instance equals the committed one were filtered out above, so an
            // empty array means nothing about lights changed.
            if(lightUpdates.Length == 0) {
                return null;
            }
            // Interactive providers may have at most one light. A provider whose new definition
            // has more is reported and left out of the additions, but its old lights are still
            // removed below.
            HashSet<ILightsProvider> invalidInteractiveLights = lightUpdates.Where(t => AsSingleInteractiveLight(t.NewInstance.Item) != null && t.NewLights?.Length > 1)
                                                                            .Select(t => t.NewInstance.Item).ToHashSet();
            foreach (ILightsProvider item in invalidInteractiveLights) {
                this.OnError(new LightException(item, $"Interactive light provider '{item}' generated multiple lights. Only zero or one lights are permitted for interactive light items."));
            }
            (LightsInstance oldInstance, Light oldLight)[] removals = lightUpdates.Where(t => t.OldLights != null).SelectMany(t => t.OldLights!.Except(t.NewLights ?? []).Select(l => (t.OldInstance!, l))).ToArray();
            (LightsInstance newInstance, Light newLight)[] additions = lightUpdates.Where(t => t.NewLights != null && !invalidInteractiveLights.Contains(t.NewInstance.Item))
                                                                                   .SelectMany(t => t.NewLights!.Except(t.OldLights ?? []).Select(l => (t.NewInstance, l))).ToArray();
            // The list is sized for the larger batch because it first holds removal results, is
            // cleared, and is then reused for addition results.
            List<EltadorResult> rv = new(Math.Max(additions.Length, removals.Length));
            List<InteractiveSceneItem> staleInteractives = [];
            if(removals.Length > 0) {
                _logger?.Invoke($"Removing {removals.Length} lights", null);
                foreach((LightsInstance oldInstance, Light oldLight) in removals) {
                    // Every removal call is issued before any result is checked. Because the list
                    // starts empty, Zip below pairs result i with removal i.
                    rv.Add(worldApi.RemoveLight(_scene._lightIds[oldInstance.Item][oldLight]));
                }
                foreach((EltadorResult result, (LightsInstance oldInstance, Light oldLight)) in rv.Zip(removals)) {
                    if(result != EltadorResult.Ok) {
                        this.OnError(new LightException(oldInstance.Item, $"Failed to remove light for {oldInstance.Item} from the renderer: {result}"));
                    } else {
                        this._changes |= RendererUpdateCategories.Lights;
                        this._changedObjects.Add(oldInstance.Item);
                    }
                    // ErrObjectNotExisting also counts as removed, so the bookkeeping drops ids
                    // the renderer no longer knows. When a provider loses its last id, its entry
                    // is removed. For an interactive item, its pick lookup is also cleared, its
                    // mouse state is reset, and its effects are queued for removal.
                    if((result == EltadorResult.Ok || result == EltadorResult.ErrObjectNotExisting) && _scene._lightIds.TryGetValue(oldInstance.Item, out Dictionary<Light, uint>? lightIds)) {
                        lightIds.Remove(oldLight);
                        if(lightIds.Count == 0) {
                            _scene._lightIds.TryRemove(oldInstance.Item, out _);
                            InteractiveSceneItem? interactive = AsSingleInteractiveLight(oldInstance.Item);
                            if(interactive?.RendererInstanceID is uint id) {
                                _scene._interactiveLightLookup.TryRemove(id, out _);
                                staleInteractives.Add(interactive);
                                interactive.ResetMouseState();
                            }
                        }
                    }
                }
                // Stale interactive effects are removed once, after all removals are processed.
                this.RemoveStaleEffects(staleInteractives);
                rv.Clear();
            }
            if(additions.Length > 0) {
                this._logger?.Invoke($"Adding {additions.Length} lights", null);
                foreach((LightsInstance newInstance, Light newLight) in additions) {
                    // The provider's world transform is composed with the light's local transform,
                    // and the translation is read from column 3.
                    mat4 target = newInstance.Transform * newLight.LocalTransform;
                    var pos = target.Column3.xyz;
                    // Multiplying by a basis whose columns are UnitZ, UnitY and -UnitX reorders
                    // the axes. The renderer's first rotation axis becomes the light's Z axis, the
                    // second its Y axis, and the third its negated X axis. With an identity
                    // target, the columns are (0,0,1), (0,1,0) and (-1,0,0).
                    var rot = target * new mat4(GlmSharp.vec3.UnitZ, GlmSharp.vec3.UnitY, -GlmSharp.vec3.UnitX);
                    vec2 shapeParams = newLight.ApiParams;
                    var (rotX, rotY, rotZ) = (rot.Column0.xyz.NormalizedSafe, rot.Column1.xyz.NormalizedSafe, rot.Column2.xyz.NormalizedSafe);
                    int j = 0;
                    // The three normalized axes are flattened in column order into nine floats: X
                    // components first, then Y, then Z.
                    var rotArray = new float[rotX.Count + rotY.Count + rotZ.Count];
                    foreach(float x in rotX) {
                        rotArray[j] = x;
                        ++j;
                    }
                    foreach(float y in rotY) {
                        rotArray[j] = y;
                        ++j;
                    }
                    foreach(float z in rotZ) {
                        rotArray[j] = z;
                        ++j;
                    }
                    // Lights that don't implement IBeamLight get a beam angle of 0, and those that
                    // aren't IProfileLight get a null profile path.
                    EltadorAPI.LightParams apiParams = new() {
                        x = pos.x, y = pos.y, z = pos.z,
                        red = newLight.Color.r, green = newLight.Color.g, blue = newLight.Color.b, alpha = newLight.Color.a,
                        lightShape = newLight.Shape, lightDistribution = newLight.Distribution, visibleInReflections = newLight.IsVisibleInReflections,
                        lightIntensity = newLight.Intensity,
                        beamAngle = (newLight as Light.IBeamLight)?.BeamAngle ?? 0.0f,
                        rotation = rotArray,
                        shapeParam1 = shapeParams.x, shapeParam2 = shapeParams.y,
                        lightProfilePath = (newLight as Light.IProfileLight)?.ProfileFilePath
                    };
                    // The per-item dictionary compares Light objects by reference, so two
                    // definitions with equal values still get separate ids.
                    var lids = this._scene._lightIds.GetOrAdd(newInstance.Item, static _ => new Dictionary<Light, uint>(ReferenceEqualityComparer.Instance));
                    uint apiObjectId;
                    // An interactive item keeps one id stored on the item. It is allocated once
                    // from the scene's shared counter and registered in _interactiveLightLookup so
                    // a renderer id can be mapped back to the item. Other lights reuse the id
                    // already recorded for the same Light object, or else draw a new one.
                    InteractiveSceneItem? singleInteractive = AsSingleInteractiveLight(newInstance.Item);
                    if(singleInteractive != null) {
                        if(singleInteractive.RendererInstanceID is not uint id) {
                            id = Interlocked.Increment(ref _scene._nextLightId);
                            singleInteractive.RendererInstanceID = id;
                        }

                        apiObjectId = id;
                        _scene._interactiveLightLookup[apiObjectId] = singleInteractive;
                    } else if(!lids.TryGetValue(newLight, out apiObjectId)) {
                        apiObjectId = Interlocked.Increment(ref _scene._nextLightId);
                    }
                    lids[newLight] = apiObjectId;
                    rv.Add(worldApi.AddLight(apiObjectId, ref apiParams));
                }
                // The list was cleared after removals, so results line up with additions again.
                // Only a successful add commits the new instance. After a failure, the old
                // instance stays committed, so a later job compares against it again.
                foreach((EltadorResult result, (LightsInstance newInstance, Light newLight)) in rv.Zip(additions)) {
                    if(result != EltadorResult.Ok) {
                        this.OnError(new LightException(newInstance.Item, $"Failed to add {newLight.GetType().Name} for {newInstance.Item} from the renderer: {result}"));
                    } else {
                        this._changes |= RendererUpdateCategories.Lights;
                        this._changedObjects.Add(newInstance.Item);
                        _scene._lightProviderInstances[newInstance.Item] = newInstance;
                    }
                }
            }
            // Icons are only refreshed for SingleLightItem providers whose new instance was
            // actually committed above.
            SingleLightItem[] addedLights = additions.Select(t => t.newInstance.Item).OfType<SingleLightItem>().Where(this._scene._lightProviderInstances.ContainsKey).ToArray();
            if(addedLights.Length != 0) {
                return apiScope => {
                    lock(_scene.GetOrCreateEltadorProxy().InstanceUpdateLock) {
                        _scene.UpdateLightScreenspaceIconsInternal(addedLights);
                    }
                };
            }
            return null;
        }

        /// <summary>
        /// Providers committed in the scene but absent from this job are torn down. The pick lookup
        /// is cleared whatever the removal results are. Scene entries are dropped only once every
        /// id is gone, so failed removals stay recorded for a later job.
        /// </summary>
        private void RemoveOldLights(IEltadorWorldApi worldApi) {
            KeyValuePair<ILightsProvider, LightsInstance>[] oldInstances = this._scene._lightProviderInstances.ExceptBy(this._lightJobItems.Select(ji => ji.SceneInstance.Item), kvp => kvp.Key).ToArray();
            List<InteractiveSceneItem> obsoleteInteractives = [];
            foreach(var (oldItem, lightsInstance) in oldInstances) {
                var lids = this._scene._lightIds[oldItem];
                this._logger?.Invoke($"Removing {lids.Count} lights for removed item {oldItem}", null);
                // The snapshot is needed because entries are removed from the dictionary inside
                // the loop.
                foreach(var element in lids.ToArray()) {
                    EltadorResult resultLight = worldApi.RemoveLight(element.Value);
                    if(resultLight != EltadorResult.Ok) {
                        this.OnError(new LightException(oldItem, $"Failed to remove light for from the renderer: {resultLight}"));
                    } else {
                        this._changes |= RendererUpdateCategories.Lights;
                        this._changedObjects.Add(oldItem);
                    }
                    if((resultLight == EltadorResult.Ok || resultLight == EltadorResult.ErrObjectNotExisting)) {
                        lids.Remove(element.Key);
                    }
                }
                InteractiveSceneItem? interactive = AsSingleInteractiveLight(oldItem);
                if(interactive?.RendererInstanceID is uint id) {
                    _scene._interactiveLightLookup.TryRemove(id, out _);
                    obsoleteInteractives.Add(interactive);
                    interactive.ResetMouseState();
                }
                if(lids.Count == 0) {
                    this._scene._lightIds.TryRemove(oldItem, out _);
                    this._scene._lightProviderInstances.TryRemove(oldItem, out _);
                }
            }
            this.RemoveStaleEffects(obsoleteInteractives);
        }

        /// <summary>
        /// A definition survives if any job item or committed instance still uses its key; all
        /// other keys are removed. The keys are snapshotted before removing.
        /// </summary>
        private void CleanupLightDefinitions() {
            HashSet<object> validKeys = [.. this._lightJobItems.Select(ji => ji.SceneInstance.LightsKey), .. this._scene._lightProviderInstances.Values.Select(inst => inst.LightsKey)];
            foreach(object key in this._scene._lightDefinitions.Keys.ToArray()) {
                if(!validKeys.Contains(key)) {
                    this._scene._lightDefinitions.TryRemove(key, out _);
                }
            }
        }

        /// <summary>
        /// Does nothing for an empty list or when effects are unavailable. All items are passed
        /// under the single MousePickItem group, and each returned error is forwarded to OnError.
        /// </summary>
        private void RemoveStaleEffects(List<InteractiveSceneItem> interactives) {
            if(interactives.Count > 0 && this._effectsAvailable) {
                this._scene.UpdateItemEffectsInternal(null, interactives.GroupBy(i => SceneEntityType.MousePickItem)).ForEach(this.OnError);
            }
        }

        /// <summary>
        /// All three sets are computed against the committed sound instances before anything
        /// changes. Removed sounds are committed items missing from the job, added sounds are job
        /// items not yet committed, and updated sounds are committed items whose job instance
        /// differs.
        /// </summary>
        private void UpdateSounds(IEltadorWorldApi worldApi) {
            SoundSceneItem[] removedSounds = this._scene._soundInstances.ExceptBy(this._soundJobItems.Select(ji => ji.SceneInstance.Item), kvp => kvp.Key).Select(kvp => kvp.Key).ToArray();
            SoundInstance[] addedSounds = this._soundJobItems.ExceptBy(this._scene._soundInstances.Keys, ji => ji.SceneInstance.Item).Select(ji => ji.SceneInstance).ToArray();
            SoundInstance[] updatedSounds = this._soundJobItems.Where(job => this._scene._soundInstances.TryGetValue(job.SceneInstance.Item, out SoundInstance? current) && current != job.SceneInstance)
                                                               .Select(ji => ji.SceneInstance).ToArray();

            // The position comes from column 3 of the item's LocalTransform. The minimum distance
            // is clamped so it never exceeds the maximum: full volume at 20 and zero volume at 10
            // gives both as 10. An id already on the item is carried over, which is how updates
            // address the existing source.
            static EltadorAPI.SoundSourceParams ToSoundSourceParams(SoundSceneItem source) {
                vec4 position = source.LocalTransform.Column3;
                EltadorAPI.SoundSourceParams soundParams = default;
                soundParams.SetToDefault();
                soundParams.x = position.x;
                soundParams.y = position.y;
                soundParams.z = position.z;
                soundParams.maxVol = (uint)source.Volume;
                soundParams.minDist = (float)source.DistanceAtFullVolume;
                soundParams.maxDist = (float)source.DistanceAtZeroVolume;
                soundParams.file = source.SoundFile;
                if(soundParams.minDist > soundParams.maxDist) {
                    soundParams.minDist = soundParams.maxDist;
                }
                if(source.RendererInstanceID.HasValue) {
                    soundParams.id = (int)source.RendererInstanceID.Value;
                }
                return soundParams;
            }

            foreach(SoundSceneItem removed in removedSounds) {
                // ErrSoundSourceNotExisting is also treated as removed, so the committed entry is
                // dropped either way.
                EltadorResult result = worldApi.RemoveSoundSource((int)removed.RendererInstanceID!.Value);
                if(result != EltadorResult.Ok) {
                    this.OnError(new SoundException(removed, $"Could not remove sound source '{removed.Name}' from renderer: {result}"));
                } else {
                    this._changes |= RendererUpdateCategories.Sounds;
                    this._changedObjects.Add(removed);
                }
                if(result == EltadorResult.Ok || result == EltadorResult.ErrSoundSourceNotExisting) {
                    this._scene._soundInstances.Remove(removed, out _);
                }
            }
            foreach(SoundInstance added in addedSounds) {
                EltadorAPI.SoundSourceParams soundParams = ToSoundSourceParams(added.Item);
                // The id comes from the scene's shared counter, but it is stored on the item and
                // committed only when the add returns Ok or OkWithWarnings. A failed add leaves
                // the item uncommitted, so it appears as added again on the next job.
                int id = Interlocked.Increment(ref this._scene._nextSoundId);
                soundParams.id = id;
                EltadorResult result = worldApi.AddSoundSource(soundParams);
                if(result != EltadorResult.Ok && result != EltadorResult.OkWithWarnings) {
                    this.OnError(new SoundException(added.Item, $"Could not add sound source '{added.Item.Name}' to renderer: {result}"));
                } else {
                    this._changes |= RendererUpdateCategories.Sounds;
                    this._changedObjects.Add(added.Item);
                    added.Item.RendererInstanceID = (uint)id;
                    this._scene._soundInstances[added.Item] = added;
                }
            }
            // Updates address the existing source through the RendererInstanceID that
            // ToSoundSourceParams copies into the parameters.
            foreach(SoundInstance updated in updatedSounds) {
                EltadorAPI.SoundSourceParams soundParams = ToSoundSourceParams(updated.Item);
                EltadorResult result = worldApi.UpdateSoundSource(soundParams);
                if(result != EltadorResult.Ok && result != EltadorResult.OkWithWarnings) {
                    this.OnError(new SoundException(updated.Item, $"Could not update sound source '{updated.Item.Name}' in renderer: {result}"));
                } else {
                    this._changes |= RendererUpdateCategories.Sounds;
                    this._changedObjects.Add(updated.Item);
                    this._scene._soundInstances[updated.Item] = updated;
                }
            }
        }

        /// <summary>
        /// Captures the item's values at construction time and copies the additional model keys
        /// into a new array.
        /// </summary>
        private readonly struct ModelJob(VisualSceneItem source) {
            public ModelInstance SceneInstance {
                get;
            } = new ModelInstance(source, source.ModelKey, source.WorldTransform,
                                  source.PlaceholderInstanceMaterial, source.IsVisible);
            public object[] AdditionalModelKeys { get; } = [.. source.AdditionalModelKeys];
        }

        /// <summary>
        /// Captures the provider, its lights key and its world transform when the job is built.
        /// </summary>
        private readonly struct LightJob(ILightsProvider source) {
            public LightsInstance SceneInstance {
                get;
            } = new LightsInstance(source, source.LightsKey, source.WorldTransform);
        }

        /// <summary>
        /// Maps a child's progress into Base plus value times Factor, and forwards it only at
        /// completion or after an advance of at least 0.005. The last-reported value is snapped
        /// down by the rounded remainder: 0.123 is forwarded and stored as 0.120, so the next
        /// forward comes at 0.125 or later. The lock serializes concurrent reports.
        /// </summary>
        private class ProgressForwarder : IProgress<double> {
            private const double ReportInterval = 0.005;
            private readonly System.Threading.Lock _lock = new();
            private double _lastReported = 0.0;
            public double Base { get; init; } = 0;
            public double Factor { get; init; } = 1;

            public required IProgress<double> Next {
                get; init;
            }

            public void Report(double value) {
                value = this.Base + value * this.Factor;
                using(this._lock.EnterScope()) {
                    if(value == 1.0 || value >= this._lastReported + ReportInterval) {
                        Next.Report(value);
                        _lastReported = value - Math.Round(value % ReportInterval, 3);
                    }
                }
            }
        }

        /// <summary>
        /// Opens an API scope and, if a world API is available, brackets a world update. Dispose
        /// ends the update before disposing the scope, the reverse of construction.
        /// </summary>
        private class RendererUpdateScope : IDisposable {
            public readonly IEltadorApiScope ApiScope;
            private readonly IEltadorWorldApi? _worldApi;
            public RendererUpdateScope(IEltadorInstance eltadorInstance) {
                this.ApiScope = eltadorInstance.BeginApiScope();
                this.ApiScope.TryGetWorldApi(out this._worldApi);
                this._worldApi?.BeginUpdateWorld();
            }

            public void Dispose() {
                this._worldApi?.EndUpdateWorld();
                this.ApiScope.Dispose();
            }
        }
        private partial class RepeatErrorComparer : IEqualityComparer<SceneModelException> {
            /// <summary>
            /// Two errors match when they are the same instance or both null. Otherwise they match
            /// when they share the same inner exception object and have equal subjects.
            /// </summary>
            public bool Equals(SceneModelException? x, SceneModelException? y) {
                if(ReferenceEquals(x, y)) {
                    return true;
                }

                if(x is null || y is null) {
                    return false;
                }

                return ReferenceEquals(x.InnerException, y.InnerException) && Equals(x.Subject, y.Subject);
            }
        }
    }
}
