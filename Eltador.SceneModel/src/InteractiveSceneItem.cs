/*
 * Base class for scene items that receive renderer mouse interactions and drag-bounds updates;
 * both hooks do nothing unless overridden. Each item keeps its own MouseState, guarded by one lock
 * shared by all items. On reset, the item is sent synthetic closing events for a pending
 * double-click or click.
 */
using RendererApi = Eltador.RendererApi;

namespace Eltador.SceneModel;

public abstract class InteractiveSceneItem : SceneItem
{
	internal static readonly Lock MouseStateLock = new Lock();
	internal RendererApi.EntityInteractionEventKind MouseState;

	public virtual bool IsInteractive
	{
		get
		{
			return false;
		}
	}

	internal InteractiveSceneItem(Scene scene)
		: base(scene)
	{
	}

	protected internal virtual void OnRendererMouseInteraction(RendererApi.EntityInteractionEventKind change, RendererApi.EltadorAPI.EntityMouseInteractionParams interactionParams)
	{
		return;
	}

	protected internal virtual void OnRendererDragBoundsUpdate(bool withinDragBounds)
	{
		return;
	}

	internal void ResetMouseState()
	{
		// This check runs without the lock, so items with no state never take the shared lock.
		if (MouseState == RendererApi.EntityInteractionEventKind.None)
			return;

		using (MouseStateLock.EnterScope())
		{
			if (MouseState.HasFlag(RendererApi.EntityInteractionEventKind.DoubleClick))
				IssueFakeMouseEvent(RendererApi.EntityInteractionEventKind.DoubleClicking);
			if (MouseState.HasFlag(RendererApi.EntityInteractionEventKind.ClickStart))
				IssueFakeMouseEvent(RendererApi.EntityInteractionEventKind.ClickEnd);
			MouseState = RendererApi.EntityInteractionEventKind.None;
		}
	}

	private void IssueFakeMouseEvent(RendererApi.EntityInteractionEventKind change)
	{
		try
		{
			// Fake events pass a default params value. Exceptions from the override are swallowed
			// so that the reset still clears MouseState.
			OnRendererMouseInteraction(change, default);
		}
		catch
		{
			// ignore
		}
	}
}
