/*
 * Applies a live group translation. Each reported translation becomes a delta from the previous
 * one, and that delta is premultiplied onto every item's world transform, recursing into children.
 * Cancel asks the running instance's interaction API to stop the translation.
 */
using System.Collections.Immutable;

using GlmSharp;

using RendererApi = Eltador.RendererApi;

namespace Eltador.SceneModel;

public class GroupTranslationEventArgs : ObservableEventArgs<vec3>
{
	private readonly RendererApi.IEltadorInstance _eltador;
	private vec3? previousTranslation;
	public required ImmutableArray<VisualSceneItem> Items { get; init; }

	public GroupTranslationEventArgs(RendererApi.IEltadorInstance eltador)
	{
		_eltador = eltador;
	}

	internal override void OnNext(vec3 translation)
	{
		base.OnNext(translation);
		// The first value gives a zero delta; e.g. values (2,0,0) then (5,0,0) move the items by
		// 0, then by 3 along x.
		var delta = previousTranslation is { } p
			? (translation - p) : vec3.Zero;
		previousTranslation = translation;
		foreach (var item in Items)
		{
			var newTransform = mat4.Translate(delta) * item.WorldTransform;
			item.ApplyRendererTransform(newTransform, recurse: true);
		}
	}

	public void Cancel()
	{
		if (!IsActive)
			throw new InvalidOperationException("Transform has ended.");
		using var apiScope = _eltador.BeginApiScope();
		if (!apiScope.TryGetInteractionApi(out var interactionApi))
			throw new InvalidOperationException("Eltador not running.");

		interactionApi.CancelGroupTranslation();
	}
}
