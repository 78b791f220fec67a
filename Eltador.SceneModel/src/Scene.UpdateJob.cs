/*
 * Removes renderer model instances whose scene items are no longer in the job's model list,
 * deletes models queued for removal, and generates light definitions for light keys not yet
 * cached. Instance removal first clears item effects, then takes interactive and group-translation
 * instances out of their entity groups before removing the instances from the world or placeholder
 * API, and only then drops them from the scene's instance and id lookups. Successful removals add
 * their category to the job's change flags and their item to the changed-object set. Failures go
 * through OnError instead of being thrown, apart from unsupported categories.
 */
using System.ComponentModel;
using Eltador.RendererApi;
using GlmSharp;

namespace Eltador.SceneModel
{
	public partial class Scene : INotifyPropertyChanged, IAsyncDisposable, IDisposable
	{
		private partial class UpdateJob
		{
			private void RemoveOldModelInstances(IEltadorWorldApi worldApi, IEltadorPlaceholderApi placeholderApi, IEltadorEntityGroupApi entityGroupApi)
			{
				// ToDictionary throws if two model jobs share the same scene item, so each item
				// must appear at most once in the job list.
				Dictionary<VisualSceneItem, ModelJob> visualItemsLookup = _modelJobItems.ToDictionary(ji => ji.SceneInstance.Item);

				// This query is lazy and is re-evaluated against the live instance map each time
				// it is enumerated; the GroupBy in the loop below buffers the whole set before any
				// entry is removed.
				IEnumerable<KeyValuePair<VisualSceneItem, ModelInstance>> oldInstances = _scene._modelInstances.Where(kvp => !visualItemsLookup.ContainsKey(kvp.Key));

				if(_effectsAvailable)
				{
					// Effects are cleared per entity type, with a null effect, before any renderer
					// instance is removed.
					_scene.UpdateItemEffectsInternal(effect: null,
						oldInstances.GroupBy(
							kvp => GetSceneEntityType(_scene._modelTypes[kvp.Value.ModelKey]),
							kvp => kvp.Value.Item
						)).ForEach(OnError);
				}

				EltadorResult[] results = [];
				EltadorResult[] groupModifyResults = [];

				foreach(IGrouping<RendererUpdateCategories, ModelInstance> modelTypeGrouping in oldInstances.GroupBy(
					kvp => ModelTypeToUpdateChangeFlag(_scene._modelTypes[kvp.Value.ModelKey]),
					kvp => kvp.Value))
				{
					// Ids are built in grouping order, so ids[i] matches the i-th instance in the
					// result loop below.
					ModelEntityId[] ids = modelTypeGrouping
						.Select(i => new ModelEntityId(_scene._modelRendererIds[_scene.LiveModelKey(i.Item)], i.Item.RendererInstanceID!.Value))
						.ToArray();

					// Render models and RPCs share the world API; placeholders use their own API.
					if(modelTypeGrouping.Key is RendererUpdateCategories.RenderModelInstances or RendererUpdateCategories.RPCs)
					{
						(ModelInstance, ModelEntityId)[] interactiveModelIds = modelTypeGrouping.Zip(ids).Where(t => t.Item1.Item.IsInteractive).ToArray();
						if(interactiveModelIds.Length > 0)
						{
							_logger?.Invoke($"Removing {interactiveModelIds.Length} render instances from selection group", interactiveModelIds.Select(t => t.Item1.Item));
							// Interactive instances leave the interaction group before the world
							// removal, which is why the group call comes first.
							entityGroupApi.RemoveModelInstancesFromEntityGroup(InteractionEntityGroupId, interactiveModelIds.Select(t => t.Item2), out groupModifyResults);
						}
						
						_logger?.Invoke($"Removing {ids.Length} render instances from world.", modelTypeGrouping.Select(instance => instance.Item));

						worldApi.RemoveModelInstances(ids, out results);
					}
					else if(modelTypeGrouping.Key == RendererUpdateCategories.PlaceholderModelInstances)
					{
						(ModelInstance, ModelEntityId)[] interactiveModelIds = modelTypeGrouping.Zip(ids).Where(t => t.Item1.Item.IsInteractive).ToArray();
						if(interactiveModelIds.Length > 0)
						{
							_logger?.Invoke($"Removing {interactiveModelIds.Length} placeholder instances from selection group", interactiveModelIds.Select(t => t.Item1.Item));
							entityGroupApi.RemovePlaceholderInstancesFromEntityGroup(InteractionEntityGroupId, interactiveModelIds.Select(t => t.Item2), out groupModifyResults);
						}

						if(_scene._groupTranslationLiveItems is { } groupTranslationLiveItems)
						{
							(ModelInstance, ModelEntityId)[] instancesForGroupTranslation = modelTypeGrouping.Zip(ids).Where(t => groupTranslationLiveItems.Contains(t.Item1.Item)).ToArray();
							if(instancesForGroupTranslation.Length > 0)
							{
								_logger?.Invoke($"Removing {instancesForGroupTranslation.Length} placeholder instances from group translation", instancesForGroupTranslation.Select(t => t.Item1.Item));
								entityGroupApi.RemovePlaceholderInstancesFromEntityGroup(GroupTranslationGroupId, instancesForGroupTranslation.Select(t => t.Item2), out groupModifyResults);
							}

							// Every item in the category leaves the tracking set, whatever the
							// later removal result.
							groupTranslationLiveItems.ExceptWith(modelTypeGrouping.Select(i => i.Item));
							if(groupTranslationLiveItems.Count == 0)
							{
								// An emptied set is replaced by null, so later passes skip this
								// block.
								_scene._groupTranslationLiveItems = null;
							}
						}

						_logger?.Invoke($"Removing {ids.Length} placeholder instances from world.", modelTypeGrouping.Select(instance => instance.Item));

						placeholderApi.RemovePlaceholderInstances(ids, out results);
					}
					else
					{
						// Extend as necessary
						throw new NotSupportedException();
					}

					// Index into ids, advancing in step with the zipped instances and results.
					int i = 0;
					foreach((ModelInstance instance, EltadorResult ret) in modelTypeGrouping.Zip(results))
					{
						// Example: Success removes the lookups and records a change; Pending
						// removes the lookups without recording a change; any other result reports
						// an error and keeps the instance.
						if(ret != EltadorResult.Success && ret != EltadorResult.Pending)
						{
							OnError(new ModelInstanceException(instance.Item, $"Error {ret} occurred while removing renderer instances."));
						}
						else if(ret == EltadorResult.Success)
						{
							_changes |= modelTypeGrouping.Key;
							_changedObjects.Add(instance.Item);
						}

						if(ret == EltadorResult.Success || ret == EltadorResult.Pending)
						{
							_scene._modelInstances.Remove(instance.Item, out _);
							_scene._itemLookup.Remove(ids[i], out _);
							instance.Item.ResetMouseState();
						}

						++i;
					}
				}
			}

			private void RemoveOldModels(IEltadorWorldApi worldApi, IEltadorPlaceholderApi placeholderApi)
			{
				foreach(KeyValuePair<object, (uint? RendererKey, Model LastModel)> modelData in _removedModels)
				{
					EltadorResult removalResult = EltadorResult.Success;
					// Models without a renderer key keep Success and only lose their scene data.
					if(modelData.Value.RendererKey is uint renderKey)
					{
						_logger?.Invoke($"Removing {_scene._modelTypes[modelData.Key].Name} {modelData.Key}", null);
						removalResult = modelData.Value.LastModel switch
						{
							RenderModel _ => worldApi.RemoveModel(renderKey),
							PlaceholderModel _ => placeholderApi.RemovePlaceholderModel(renderKey),
							RPCModel _ => worldApi.RemoveModel(renderKey),
							_ => throw new NotSupportedException()
						};
					}

					if(removalResult != EltadorResult.Success)
					{
						OnError(new SceneModelException($"Failed to remove {modelData.Key} from the renderer: {removalResult}"));
					}

					// InvalidId is reported above but still treated as gone; keys present in
					// _updatedModelKeys keep their data for the pending update.
					if((removalResult == EltadorResult.Success || removalResult == EltadorResult.InvalidId) && !_scene._updatedModelKeys.ContainsKey(modelData.Key))
					{
						_scene._modelRendererIds.Remove(modelData.Key, out _);
						_scene._models.Remove(modelData.Key, out _);
						_scene._modelTypes.Remove(modelData.Key, out _);
						_scene._modelMaterials.Remove(modelData.Key, out _);
					}
				}
			}

			private void UpdateLightsCollection(CancellationToken cancellationToken)
			{
				// Blocks until every light key missing from the cache has been generated, one
				// generation per key, using the first job's item.
				Parallel.ForEachAsync(
					_lightJobItems
						.Where(ji => !_scene._lightDefinitions.ContainsKey(ji.SceneInstance.LightsKey))
						.GroupBy(ji => ji.SceneInstance.LightsKey)
						.ToArray(),
					cancellationToken,
					async (@group, forEachCancellationToken) =>
					{
						try
						{
							IEnumerable<Light> lights = await @group.First().SceneInstance.Item.GenerateLightsAsync(@group.Key, forEachCancellationToken).ConfigureAwait(false);
							// Duplicates are dropped by reference, so the same Light object listed
							// twice is stored once, while two equal but distinct objects are both
							// kept.
							_scene._lightDefinitions[@group.Key] = lights.Cast<object>().Distinct(ReferenceEqualityComparer.Instance).Cast<Light>().ToArray();
						}
						catch(Exception exc)
						{
							// A failed key stays uncached, so the next run's filter selects it
							// again.
							OnError(new LightGenerationException(@group.Key, @group.Select(ji => ji.SceneInstance.Item), exc));
						}
					}
				).GetAwaiter().GetResult();
			}

			/// <summary>
			/// Returns the item only when it is interactive but not a visual item; otherwise null.
			/// </summary>
			private static InteractiveSceneItem? AsSingleInteractiveLight(ILightsProvider item) => item as InteractiveSceneItem is { } interactiveItem and not VisualSceneItem
				? interactiveItem
				: null;
		}
	}
}
