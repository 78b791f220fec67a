/*
 * Holds the items picked by a drag selection, kept as separate arrays of placeholders, render
 * models and lights. On error it first tells each item it is no longer inside the drag bounds,
 * then empties all three arrays.
 */
using System.Collections.Immutable;

namespace Eltador.SceneModel;

public class DragSelectionEventArgs : ObservableEventArgs<IReadOnlyCollection<InteractiveSceneItem>>
{
	internal ImmutableArray<VisualSceneItem>
		SelectedPlaceholders = ImmutableArray<VisualSceneItem>.Empty;

	internal ImmutableArray<VisualSceneItem>
		SelectedRenderModels = ImmutableArray<VisualSceneItem>.Empty;

	internal ImmutableArray<InteractiveSceneItem>
		SelectedLights = ImmutableArray<InteractiveSceneItem>.Empty;

	internal IEnumerable<InteractiveSceneItem> SelectedItems
	{
		get
		{
			return [.. SelectedPlaceholders, .. SelectedRenderModels, .. SelectedLights];
		}
	}

	internal override void OnError(Exception error)
	{
		base.OnError(error);
		foreach (var model in SelectedItems)
			model.OnRendererDragBoundsUpdate(false);
		// The arrays are emptied only after the loop, because SelectedItems reads them; emptying
		// them first would skip the OnRendererDragBoundsUpdate(false) calls.
		SelectedPlaceholders = SelectedRenderModels = ImmutableArray<VisualSceneItem>.Empty;
		SelectedLights = ImmutableArray<InteractiveSceneItem>.Empty;
	}
}
