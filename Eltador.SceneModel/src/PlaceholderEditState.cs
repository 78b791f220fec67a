/*
 * Pairs a placeholder edit kind, stored as Gizmo, with the visual scene item it applies to.
 */
using Eltador.RendererApi;

namespace Eltador.SceneModel;

public record struct PlaceholderEditState(PlaceholderEditKind Gizmo, VisualSceneItem Item);
