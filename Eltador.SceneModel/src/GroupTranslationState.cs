/*
 * Record struct wrapping an immutable array of visual scene items for group translation state.
 */
using System.Collections.Immutable;

namespace Eltador.SceneModel;

public record struct GroupTranslationState(
    ImmutableArray<VisualSceneItem> Items
);
