using System.Collections.Immutable;
using Eltador.RendererApi;

namespace Eltador.SceneModel;

/// <summary>
/// Describes the results of a change in <see cref="Scene"/> state.
/// </summary>
public class UpdateResult
{
    /// <summary>
    /// Describes changes made to the Scene renderer, if any.
    /// </summary>
    /// <remarks>
    /// <c>0</c> if no changes were made to the Scene.
    /// </remarks>
    public required RendererUpdateCategories RendererChanges { get; init; }

    /// <summary>
    /// The set of objects that have changed, identified by any combination of <see cref="ModelKey"/> and/or
    /// <see cref="SceneItem.RendererInstanceID"/>.
    /// </summary>
    public required ImmutableHashSet<object> ChangedObjects { get; init; }

    /// <summary>
    /// The set of errors that affected this update (including both new errors affecting the update as well as pre-existing errors).
    /// </summary>
    /// <remarks>
    /// Use this set of errors to highlight persistent issues from this update.
    /// </remarks>
    public required ImmutableHashSet<SceneModelException> Errors { get; init; }

    /// <summary>
    /// The set of new errors that were raised as a result of this update.
    /// </summary>
    /// <remarks>
    /// Use this set of errors when you just want to display/log/show errors once.
    /// </remarks>
    public required ImmutableHashSet<SceneModelException> NewErrors { get; init; }

    internal uint SceneVersion { get; init; }

    /// <summary>
    /// Shared instance for "nothing changed". All sets are empty and RendererChanges is None.
    /// </summary>
    public static readonly UpdateResult Empty = new()
    {
        RendererChanges = RendererUpdateCategories.None,
        ChangedObjects = [],
        Errors = [],
        NewErrors = [],
    };
}
