/*
 * Brings the scene's model instances in line with one update job by comparing each job item with
 * the instance the scene last stored, then removing old renderer instances and adding new ones.
 * Both steps are grouped by whether the model type counts as render instances, RPCs or
 * placeholders. Removals run before additions. Both keep _modelInstances and _itemLookup matched
 * to the renderer results and record change flags and changed items. Effects and mouse
 * interactivity need finished renderer instances, so that work goes into the returned delegate,
 * which runs inside a rendering update scope.
 */
using Eltador.RendererApi;
using GlmSharp;
using System.ComponentModel;
using System.Collections.Immutable;
using System.Runtime.CompilerServices;

namespace Eltador.SceneModel;

public partial class Scene : INotifyPropertyChanged, IAsyncDisposable, IDisposable
{
    private partial class UpdateJob
    {
        
        #region Update Model Instances (RenderModelInstances / PlaceholderModelInstances / RPCs)
        /// <summary>
        /// Removal and addition calls happen at once, while the returned callback applies effects
        /// and interactivity later. Errors on single items go to OnError instead of being thrown;
        /// only an unsupported update category throws NotSupportedException.
        /// </summary>
        private Action<IEltadorApiScope> UpdateModelInstances(
            IEltadorWorldApi worldApi, IEltadorPlaceholderApi placeholderApi, IEltadorEntityGroupApi entityGroupApi)
        {
            // Each job item is paired with its stored instance (default if none) and its model's
            // renderer id, or uint.MaxValue if the model has none. An unchanged instance of a
            // model listed in _updatedModelKeys still passes the filter, so it is removed and then
            // added again. ToArray fixes these lookups before the loops below change
            // _modelInstances.
            var modelJobProcessedItems = _modelJobItems.Select(ji =>
            {
                _ = _scene._modelInstances.TryGetValue(ji.SceneInstance.Item, out var originalInstance);
                var rendererId = _scene._modelRendererIds.TryGetValue(ji.SceneInstance.ModelKey, out var foundRendererId) ? foundRendererId : uint.MaxValue;
                return (OriginalInstance: originalInstance, NewInstance: ji.SceneInstance, RendererId: rendererId);
            }).Where(t => _scene._updatedModelKeys.ContainsKey(t.NewInstance.ModelKey) || t.OriginalInstance != t.NewInstance).ToArray();
            // Both sequences are lazy queries over the fixed array and are enumerated again each
            // time they are used.
            var modelInstancesToRemove = modelJobProcessedItems.Where(static t => t.OriginalInstance != default);
            // An item that passes the filter but is invisible, or whose model has no renderer id,
            // is removed and not added again.
            var modelInstancesToAdd = modelJobProcessedItems.Where(static t => t.RendererId != uint.MaxValue && t.NewInstance.IsVisible);
            // _modelTypes must hold the old model key; grouping lets each category go out in one
            // API call.
            foreach (var group in modelInstancesToRemove.GroupBy(t => ModelTypeToUpdateChangeFlag(_scene._modelTypes[t.OriginalInstance.ModelKey]), static t => t.OriginalInstance))
            {
                // The removal id takes the renderer id kept in _updatedModelKeys for the old key
                // if there is one, otherwise the current _modelRendererIds entry. The item's
                // RendererInstanceID must already be set.
                var itemsToRemove = group.Select(instance =>
                {
                    //Similar problem to below, Ideally we should remove by the new ModelKey, but for some reason that doesn't seem to work.
                    if (!_scene._updatedModelKeys.TryGetValue(instance.ModelKey, out var rendererId))
                    {
                        rendererId = _scene._modelRendererIds[instance.ModelKey];
                    }
                    return new ModelEntityId(
                        rendererId
                        , instance.Item.RendererInstanceID!.Value
                    );
                }).ToArray();
                
                EltadorResult[] removableApiResults;
                switch (group.Key)
                {
                    case RendererUpdateCategories.RenderModelInstances:
                    case RendererUpdateCategories.RPCs:
                        _logger?.Invoke($"Removing {group.Count()} render instances", group.Select(static instance => instance.Item));
                        worldApi.RemoveModelInstances(itemsToRemove, out removableApiResults);
                        break;
                    case RendererUpdateCategories.PlaceholderModelInstances:
                        _logger?.Invoke($"Removing {group.Count()} placeholder instances", group.Select(static instance => instance.Item));
                        placeholderApi.RemovePlaceholderInstances(itemsToRemove, out removableApiResults);
                        break;
                    default:
                        throw new NotSupportedException();
                }
                // Results follow the order of itemsToRemove, which was built from this group, so
                // resultIndex picks the matching id for the _itemLookup removal.
                var resultIndex = 0;
                foreach (var (groupInstance, result) in group.Zip(removableApiResults))
                {
                    if (result != EltadorResult.kOk)
                    {
                        OnError(new ModelInstanceException(groupInstance.Item, $"Error '{result}' occurred while removing old renderer instances."));
                    }
                    else
                    {
                        _changes |= group.Key;
                        _changedObjects.Add(groupInstance.Item);
                    }
                    // kObjectDoesNotExist is reported as an error above but is still treated as
                    // already removed here, so no stale scene entry is left behind.
                    if (result is EltadorResult.kOk or EltadorResult.kObjectDoesNotExist)
                    {
                        if (groupInstance.Item == _scene._placeholderEditRendererState?.Item)
                        {
                            // Placeholder edit mode is left before the edited item loses its
                            // stored instance.
                            _scene.LeavePlaceholderEditModeInRenderer(placeholderApi);
                        }
                        _scene._modelInstances.Remove(groupInstance.Item, out _);
                        _scene._itemLookup.Remove(itemsToRemove[resultIndex], out _);
                        groupInstance.Item.ResetMouseState();
                    }
                    resultIndex++;
                }
            }

            // Grouping uses the new model type, so an item whose model changed category is removed
            // through one API and added through another.
            foreach (var group in modelInstancesToAdd.GroupBy(t => ModelTypeToUpdateChangeFlag(_scene._modelTypes[t.NewInstance.ModelKey])))
            {
                EltadorResult[] apiResults;
                switch (group.Key)
                {
                    case RendererUpdateCategories.RenderModelInstances:
                    case RendererUpdateCategories.RPCs:
                    {
                        var paramsList = group.Select(t =>
                        {
                            var item = t.NewInstance.Item;
                            // An id is drawn atomically from the scene counter only if the item
                            // has none. Removal does not clear it, so an item that is added again
                            // keeps its id. For example, with the counter at 41 a new item gets 42
                            // and keeps 42 when it is re-added.
                            item.RendererInstanceID ??= Interlocked.Increment(ref _scene._nextInstanceId);
                            return (
                                Id: new ModelEntityId(t.RendererId, t.NewInstance.Item.RendererInstanceID!.Value)
                                , Params: ModelInstanceParams.FromMatrix(t.NewInstance.Transform)
                            );
                        }).ToArray();
                        _logger?.Invoke($"Adding {group.Count()} render instances", group.Select(static t => t.NewInstance.Item));
                        worldApi.AddModelInstances(paramsList, out apiResults);
                        break;
                    }
                    case RendererUpdateCategories.PlaceholderModelInstances:
                    {
                        var paramsList = group.Select(t =>
                        {
                            var transformation = new PlaceholderTransformation();
                            // The upper-left 3x3 of the transform holds rotation and scale; the
                            // first three components of Column3 give the translation.
                            transformation.RotationScale = new GlmSharp.mat3(t.NewInstance.Transform).Select(static f => f).ToArray();
                            transformation.Translation = new vec3(t.NewInstance.Transform.Column3).Select(static f => f).ToArray();
                            var placeholderInstanceParams = new PlaceholderInstanceParams
                            {
                                DiffuseR = t.NewInstance.PlaceholderMaterial.Diffuse.r,
                                DiffuseG = t.NewInstance.PlaceholderMaterial.Diffuse.g,
                                DiffuseB = t.NewInstance.PlaceholderMaterial.Diffuse.b,
                                DiffuseA = t.NewInstance.PlaceholderMaterial.Diffuse.a,
                                AmbientR = t.NewInstance.PlaceholderMaterial.Ambient.r,
                                AmbientG = t.NewInstance.PlaceholderMaterial.Ambient.g,
                                AmbientB = t.NewInstance.PlaceholderMaterial.Ambient.b,
                                AmbientA = t.NewInstance.PlaceholderMaterial.Ambient.a,
                                Roughness = t.NewInstance.PlaceholderMaterial.Roughness,
                                SpecularBrightness = t.NewInstance.PlaceholderMaterial.SpecularBrightness,
                                Transformation = transformation
                            };
                            var item = t.NewInstance.Item;
                            item.RendererInstanceID ??= Interlocked.Increment(ref _scene._nextInstanceId);
                            return (
                                Id: new ModelEntityId(t.RendererId, t.NewInstance.Item.RendererInstanceID!.Value)
                                , Params: placeholderInstanceParams
                            );
                        }).ToArray();
                        _logger?.Invoke($"Adding {group.Count()} placeholder instances", group.Select(static t => t.NewInstance.Item));
                        placeholderApi.AddPlaceholderInstances(paramsList, out apiResults);
                        var groupTranslationSet = _scene._groupTranslationItemSet;
                        if (groupTranslationSet is not null)
                        {
                            // Only items new to the scene in this job (no stored instance) that
                            // are in the translation set join the entity group. They use the ids
                            // just built in paramsList, and zipping keeps each entry next to its
                            // parameters.
                            var groupTranslationItemInstancesToAdd = group.Zip(paramsList).Where(t => t.Item1.OriginalInstance == default && groupTranslationSet.Contains(t.Item1.NewInstance.Item)).ToArray();
                            if (groupTranslationItemInstancesToAdd.Length != 0)
                            {
                                var groupTranslationItems = groupTranslationItemInstancesToAdd.Select(static t => t.Item1.NewInstance.Item);
                                _logger?.Invoke($"Adding {groupTranslationItemInstancesToAdd.Length} placeholder instances to group translation", groupTranslationItems);
                                entityGroupApi.AddPlaceholderInstancesToEntityGroup(GroupTranslationGroupId, groupTranslationItemInstancesToAdd.Select(static t => t.Item2.Id), out var apiResult);
                                var liveItems = _scene._groupTranslationLiveItems;
                                if (liveItems is not null)
                                {
                                    liveItems.UnionWith(groupTranslationItems);
                                }
                                else
                                {
                                    // The live set is created the first time it is needed and
                                    // merged into after that.
                                    _scene._groupTranslationLiveItems = groupTranslationItems.ToHashSet();
                                }
                            }
                        }

                        break;
                    }
                    default:
                        throw new NotSupportedException();
                }
                // Results match the group by position. A failed addition leaves the maps
                // unchanged, so after a removal the item has no stored instance.
                foreach (var ((originalInstance, newInstance, rendererId), result) in group.Zip(apiResults))
                {
                    if (result != EltadorResult.kOk)
                    {
                        OnError(new ModelInstanceException(newInstance.Item, $"Error '{result}' occurred while creating new renderer instances."));
                    }
                    else
                    {
                        _changes |= group.Key;
                        _changedObjects.Add(newInstance.Item);
                        // Note that originalInstance is entirely unused
                        _scene._modelInstances[newInstance.Item] = newInstance;
                        // This maps the renderer's entity id back to the item, the reverse of the
                        // earlier lookup removal.
                        _scene._itemLookup[new ModelEntityId(rendererId, newInstance.Item.RendererInstanceID!.Value)] = newInstance.Item;
                    }
                }
            }
            // This runs after the add loop, so only items with an effect whose addition succeeded
            // are included.
            var effectItems = modelInstancesToAdd.Select(static t => t.NewInstance.Item).Where(item => item.Effect is not null && _scene._modelInstances.ContainsKey(item)).ToArray();
            // Removed items are included so their mouse registration is refreshed too; the
            // callback's filter drops those not added again.
            var mouseRegistrationItems = modelInstancesToAdd.Select(static t => t.NewInstance.Item).Concat(modelInstancesToRemove.Select(static t => t.OriginalInstance.Item)).ToArray();

            //Some things can only be done once the instance creation is finished inside the renderer. Hence the requirement of the rendering update scope.
            return apiScope =>
            {
                // The lock comes from the scene proxy, which is created if missing, so these
                // updates do not overlap other code holding the same lock.
                lock (_scene.GetOrCreateEltadorProxy().InstanceUpdateLock)
                {
                    if (_effectsAvailable)
                    {
                        // Items are checked against _modelInstances again when the callback runs,
                        // since the scene may have changed after the job.
                        var result = _scene.UpdateItemEffectsInternal(effectItems.Where(_scene._modelInstances.ContainsKey));
                        if (result?.InnerExceptions is not null)
                        {
                            foreach (var exceptionEntry in result.InnerExceptions)
                            {
                                OnError((SceneModelException)exceptionEntry);
                            }
                        }
                    }
                    {
                        // Interactivity is updated whether or not effects are available.
                        var result = _scene.UpdateIsInteractiveInternal(mouseRegistrationItems.Where(_scene._modelInstances.ContainsKey));
                        if (result?.InnerExceptions is not null)
                        {
                            foreach (var exceptionEntry in result.InnerExceptions)
                            {
                                OnError((SceneModelException)exceptionEntry);
                            }
                        }
                    }
                }
            };
        }
        #endregion
    }
}
