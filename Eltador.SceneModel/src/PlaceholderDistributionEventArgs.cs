/*
 * Drives a multi-asset placement session. The constructor enters the mode and configures the
 * selection area from the scene, and OnNext(bool) records whether an area is selected.
 * GeneratePlaceholderDistributionAsync then asks the scene for per-model transforms within that
 * area. Completing the event cancels any generation still running, leaves the mode and ends the
 * stream.
 */
namespace Eltador.SceneModel;

public class PlaceholderDistributionEventArgs : ObservableEventArgs<bool>
{
	private readonly Scene _scene;
	private readonly IEltadorInstance _eltador;
	private readonly CancellationTokenSource _eventCts = new();

	public bool IsAreaSelected { get; private set; }

	public PlaceholderDistributionEventArgs(Scene scene, IEltadorInstance eltador)
	{
		_scene = scene;
		_eltador = eltador;

		WithInteractionApi(
			api => api.EnterMultiAssetPlacementMode(),
			api => api.SetRectangleSelectionWidth(_scene.DistributionAreaRectangleWidth),
			api => api.SetAssetAreaSelectionMethod(_scene.DistributionAreaType));
	}

	public void Reset()
	{
		VerifyActive();

		WithInteractionApi(api => api.ClearMultiAssetPlacementSelectionArea());
		OnNext(false);
	}

	public void Complete()
	{
		if (!IsActive)
			return;

		OnCompleted();
	}

	internal override void OnNext(bool value)
	{
		IsAreaSelected = value;
		base.OnNext(value);
	}

	internal override void OnCompleted()
	{
		// Cancelling first stops in-flight generation before the mode is left; the source is
		// disposed only after base.OnCompleted has set IsActive false, so VerifyActive rejects
		// later calls before they can reach the disposed token.
		_eventCts.Cancel();
		WithInteractionApi(api => api.LeaveMultiAssetPlacementMode());
		IsAreaSelected = false;
		base.OnCompleted();
		_eventCts.Dispose();
	}

	public async Task<ImmutableDictionary<object, ImmutableArray<mat4>>> GeneratePlaceholderDistributionAsync(
		IEnumerable<object> modelKeys,
		MultiAssetPlacementDistributionType distribution,
		float density,
		bool randomRotation,
		float maximumOverlap,
		CancellationToken cancellationToken)
	{
		VerifyActive();

		// IsAreaSelected changes only through OnNext, so a Reset clears it until a new area is
		// reported.
		if (!IsAreaSelected)
			throw new InvalidOperationException("No distribution area is currently selected.");

		// With the tokens linked, either the caller's token or completion of this event cancels
		// the distribution.
		using var eventLinkedCts = CancellationTokenSource.CreateLinkedTokenSource(_eventCts.Token, cancellationToken);
		return await _scene.GenerateAssetDistributionAsync(
			modelKeys,
			distribution,
			density,
			randomRotation,
			maximumOverlap,
			eventLinkedCts.Token);
	}

	private void VerifyActive()
	{
		if (!IsActive)
			throw new InvalidOperationException("Distribution area event has completed.");
	}

	/// <summary>
	/// All calls share one API scope and run in the given order; without an interaction API none of
	/// them run and nothing is reported.
	/// </summary>
	internal void WithInteractionApi(params Func<IEltadorInteractionApi, EltadorResult>[] apiCalls)
	{
		using var scope = _eltador.BeginApiScope();
		if (!scope.TryGetInteractionApi(out var api))
			return;

		foreach (var apiCall in apiCalls)
		{
			Scene.Verify(apiCall(api));
		}
	}
}
