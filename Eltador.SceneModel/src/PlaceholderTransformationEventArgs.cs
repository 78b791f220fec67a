/*
 * Tracks a user's transformation of an existing item's placeholder, keeping the item's world
 * transform at the start and the latest transform pushed through OnNext. On completion subscribers
 * are notified first, and then the item receives both transforms. Cancel instead reports the
 * current transform and restores the starting one.
 */
namespace Eltador.SceneModel;

public class PlaceholderTransformationEventArgs : ObservableEventArgs<mat4>
{
	private readonly ModelEntityId _rendererId;
	private readonly IEltadorInstance _eltador;

	public VisualSceneItem Item { get; }
	public mat4 InitialTransform { get; }
	public mat4 CurrentTransform { get; private set; }

	internal PlaceholderTransformationEventArgs(ModelEntityId rendererId, VisualSceneItem item, IEltadorInstance eltador)
	{
		_rendererId = rendererId;
		Item = item;
		_eltador = eltador;
		CurrentTransform = InitialTransform = item.WorldTransform;
	}

	internal override void OnNext(mat4 value)
	{
		CurrentTransform = value;
		base.OnNext(value);
	}

	internal override void OnCompleted()
	{
		base.OnCompleted();
		Item.OnPlaceholderTransformationCompleted(InitialTransform, CurrentTransform);
	}

	public void Cancel()
	{
		if (!IsActive)
			throw new InvalidOperationException("Transform has ended.");

		// Filled through ref by GetPlaceholderTransformation, so subscribers see the last position
		// before the rollback to InitialTransform; Cancel does not end the stream itself.
		var transform = new mat4();
		using var scope = _eltador.BeginApiScope();
		if (!scope.TryGetPlaceholderApi(out var api))
			throw new InvalidOperationException("Eltador not running.");

		Scene.Verify(api.GetPlaceholderTransformation(_rendererId.ModelId, _rendererId.InstanceId, ref transform));
		OnNext(transform);

		Scene.Verify(api.CancelCurrentPlaceholderTransformation(InitialTransform));
		Item.ApplyRendererTransform(InitialTransform, true);
	}
}
