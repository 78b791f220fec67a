using System.ComponentModel;
using Eltador.RendererApi;

namespace Eltador.SceneModel
{
	public partial class Scene : INotifyPropertyChanged, IAsyncDisposable, IDisposable
	{
		private partial class UpdateJob
		{
			/// <summary>
			/// Brings the renderer in line with the job's snapshot. World changes run inside one renderer update
			/// block; what needs the finished instances (effects, interaction groups, light icons, edit and group
			/// translation modes, the caller's post-update job) runs after it.
			/// </summary>
			private UpdateResult Execute(bool clearWorld, CancellationToken cancellationToken)
			{
				cancellationToken.ThrowIfCancellationRequested();
				List<Action<IEltadorApiScope>> postUpdateActions = [];
				using(RendererUpdateScope updateScope = new(_scene._eltador))
				{
					IEltadorApiScope apiScope = updateScope.ApiScope;
					if(!apiScope.TryGetWorldApi(out var worldApi) || !apiScope.TryGetPlaceholderApi(out var placeholderApi) || !apiScope.TryGetEntityGroupApi(out var entityGroupApi))
					{
						throw new SceneModelException("Could not acquire Eltador APIs");
					}

					if(clearWorld)
					{
						_logger?.Invoke("Clearing the world", null);
						Verify(worldApi.ClearWorld());
						// The scene version stays: the renderer shows this job's snapshot once the update is done.
						uint version = _scene._version;
						_scene.ClearRendererData();
						_scene._version = version;
					}
					_scene.EnsureEntityGroup(entityGroupApi, InteractionEntityGroupId);
					_scene.EnsureEntityGroup(entityGroupApi, GroupTranslationGroupId);

					UpdateModels(cancellationToken);
					RemoveOldModelInstances(worldApi, placeholderApi, entityGroupApi);
					postUpdateActions.Add(UpdateModelInstances(worldApi, placeholderApi, entityGroupApi));
					RemoveOldModels(worldApi, placeholderApi);
					_scene._updatedModelKeys.Clear();

					UpdateLightsCollection(cancellationToken);
					RemoveOldLights(worldApi);
					if(UpdateLightInstances(worldApi) is { } updateLightIcons)
					{
						postUpdateActions.Add(updateLightIcons);
					}
					CleanupLightDefinitions();
					UpdateSounds(worldApi);

					// The renderer has no call that takes section planes or views; the proxy keeps them for the scene.
					EltadorProxy proxy = _scene.GetOrCreateEltadorProxy();
					proxy.SectionPlanes = _sectionPlanes;
					proxy.Views = _views;
				}

				_scene.UpdatePlaceholderEditMode();
				_scene.UpdateGroupTranslationMode();
				using(IEltadorApiScope apiScope = _scene._eltador.BeginApiScope())
				{
					foreach(Action<IEltadorApiScope> action in postUpdateActions)
					{
						action(apiScope);
					}
					_postUpdateJob?.Invoke(apiScope);
				}
				_progress?.Report(1);

				ImmutableHashSet<SceneModelException> errors = _errors.ToImmutableHashSet(RepeatErrorComparer.Instance);
				UpdateResult result = new()
				{
					RendererChanges = _changes,
					ChangedObjects = _changedObjects.ToImmutableHashSet(),
					Errors = errors,
					// Errors that repeat one of the last update count as known.
					NewErrors = errors.Except(_scene._previousUpdateErrors),
					SceneVersion = _sceneVersion,
				};
				_scene._previousUpdateErrors = errors;
				return result;
			}

			/// <summary>
			/// Generates the models of keys that have none yet or were asked to refresh, each by the first item that
			/// uses the key. A refreshed model equal to the one before is kept. New and changed models get a renderer
			/// id; their geometry and materials are not sent, as the renderer has no call that takes them. Models of
			/// keys no item uses any more are marked for removal.
			/// </summary>
			private void UpdateModels(CancellationToken cancellationToken)
			{
				IGrouping<object, VisualSceneItem>[] toGenerate = _modelJobItems
					.SelectMany(ji => ji.AdditionalModelKeys.Append(ji.SceneInstance.ModelKey).Select(key => (Key: key, ji.SceneInstance.Item)))
					.Where(t => !_scene._models.ContainsKey(t.Key) || _scene._updatedModelKeys.ContainsKey(t.Key))
					.GroupBy(t => t.Key, t => t.Item)
					.ToArray();
				ProgressForwarder? progress = _progress is null ? null : new ProgressForwarder { Next = _progress, Factor = 0.9 };
				ModelComparer comparer = new(ignoreMaterials: false);
				int generated = 0;
				Parallel.ForEachAsync(toGenerate, cancellationToken, async (@group, forEachCancellationToken) =>
				{
					try
					{
						Model model = await @group.First().GenerateModelAsync(@group.Key, forEachCancellationToken).ConfigureAwait(false);
						if(_scene._models.TryGetValue(@group.Key, out Model? oldModel) && comparer.Equals(oldModel, model))
						{
							_scene._updatedModelKeys.TryRemove(@group.Key, out _);
						}
						else
						{
							if(oldModel is not null && _scene._modelRendererIds.TryGetValue(@group.Key, out uint oldId))
							{
								lock(_removedModels)
								{
									_removedModels[@group.Key] = (oldId, oldModel);
								}
								_scene._updatedModelKeys.TryAdd(@group.Key, oldId);
							}
							_scene._models[@group.Key] = model;
							_scene._modelTypes[@group.Key] = model.GetType();
						}
					}
					catch(Exception exc) when(exc is not OperationCanceledException)
					{
						OnError(new ModelGenerationException(@group.Key, @group, exc));
					}
					progress?.Report((double)Interlocked.Increment(ref generated) / toGenerate.Length);
				}).GetAwaiter().GetResult();

				foreach(object key in _jobModelKeys)
				{
					if(!_scene._models.TryGetValue(key, out Model? model) || _scene._modelRendererIds.ContainsKey(key) && !_scene._updatedModelKeys.ContainsKey(key))
					{
						continue;
					}
					_logger?.Invoke($"Adding {model.GetType().Name} {key}", null);
					_scene._modelRendererIds[key] = Interlocked.Increment(ref _scene._nextModelId);
					_changes |= ModelTypeToUpdateChangeFlag(model.GetType());
					_changedObjects.Add(key);
				}

				foreach((object key, Model model) in _scene._models)
				{
					if(!_jobModelKeys.Contains(key))
					{
						_removedModels[key] = (_scene._modelRendererIds.TryGetValue(key, out uint id) ? id : null, model);
					}
				}
			}
		}
	}
}
