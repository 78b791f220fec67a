/*
 * Carries a renderer update's task and lets handlers run code once that update succeeds.
 */
namespace Eltador.SceneModel;

public class RendererUpdateEventArgs(Scene scene, IEltadorInstance eltadorInstance, Task<UpdateResult> task, bool isFullUpdate) : EventArgs
{
	public IEltadorInstance EltadorInstance { get; } = eltadorInstance;
	public Scene Scene { get; } = scene;
	public bool IsFullUpdate { get; } = isFullUpdate;
	public Task<UpdateResult> UpdateTask { get; } = task;

	public void OnUpdateSucceeded(Action<UpdateResult> action, CancellationToken cancellationToken = default)
	{
		// OnlyOnRanToCompletion skips the action when the task faults or is cancelled;
		// TaskScheduler.Current is the scheduler that is active when this method is called.
		UpdateTask.ContinueWith(t => action(t.Result), cancellationToken,
			TaskContinuationOptions.OnlyOnRanToCompletion, TaskScheduler.Current);
	}
}
