/*
 * Event arguments for placing a new placeholder model; subscribers receive mat4 transforms, and
 * Complete leaves single-asset placement mode and ends the stream.
 */
namespace Eltador.SceneModel;

public class PlaceholderCreationEventArgs(
	IEltadorInstance eltador,
	uint placeholderId,
	PlaceholderModel placeholderModel) : ObservableEventArgs<mat4>
{
	public PlaceholderModel PlaceholderModel { get; } = placeholderModel;
	internal readonly uint PlaceholderId = placeholderId;

	public void Complete()
	{
		using var scope = eltador.BeginApiScope();
		// Without an interaction API it returns early, leaving the stream active.
		if (!scope.TryGetInteractionApi(out var api))
			return;

		Scene.Verify(api.LeaveSingleAssetPlacementMode());
		OnCompleted();
	}
}
