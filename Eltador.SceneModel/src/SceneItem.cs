using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using System.Reflection.Metadata.Ecma335;
using System.Runtime.CompilerServices;
using System.Threading;
using GlmSharp;
using Eltador.RendererApi;
using System.Collections.Immutable;
using System.Collections;

namespace Eltador.SceneModel;

[DebuggerDisplay("Name = {Name}")]
public abstract class SceneItem : INotifyPropertyChanged
{
    /// <summary>
    /// A null scene throws, so Scene is never null.
    /// </summary>
    protected SceneItem(Scene scene)
        => this.Scene = scene ?? throw new ArgumentNullException(nameof(scene));

    public abstract string Name { get; }

    public Scene Scene { get; }

    /// <summary>
    /// Forms a hierarchy of scene objects. We can make this public if/when there is a need.
    /// </summary>
    /// <remarks>
    /// Note: <c>readonly</c> for Eltador 4.12 release. See <see cref="AttachParent"/> for more information.
    /// </remarks>
    public SceneItem? Parent => _parent;
    /// <summary>
    /// volatile so that IsAttachedToSceneTree and WorldTransform read the latest parent without
    /// taking a lock.
    /// </summary>
    private volatile SceneItem? _parent;

    public event PropertyChangedEventHandler? PropertyChanged;
    private SceneItemCollection? _children;

    /// <summary>
    /// The ID number used by the Renderer or PluginAPI interchangeably.
    /// These APIs are both distinct wrappers over the 'EltadorAPI' communication layer.
    /// </summary>
    /// <remarks>
    /// This value is only used when calling methods on <see cref="EltadorAPI"/>.
    /// Use <see cref="ObjectKey"/> to make calls in the RendererAPI layer (see <see cref="IPluginEltadorAPI"/>).
    /// </remarks>
    public uint? RendererInstanceID { get; internal set; }

    private volatile bool _isAttachedToParent;

    /// <summary>
    /// Returns if the scene item is indirectly attached to the <see cref="Scene"/> via its
    /// <see cref="Parent"/> chain, regardless of whether the direct parent of the scene item exists.
    /// </summary>
    /// <remarks>
    /// If a scene item doesn't have a parent, returns true after <see cref="Scene.Add"/> has
    /// been called for this item.
    /// </remarks>
    public bool IsAttachedToSceneTree
    {
        // Walks the whole parent chain on each call. One detached ancestor makes the item report
        // false.
        get => _isAttachedToParent && (Parent is not { } parent || parent.IsAttachedToSceneTree);
    }

    public virtual string LogDescription => $"{Name ?? "[unnamed]"}; ID = {RendererInstanceID}; Type = {GetType()}";

    /// <summary>
    /// This is the relative transform to the [<see cref="Parent"/>]'s coordinate system.
    /// </summary>
    /// <remarks>
    /// To ensure that this value is applied to the renderer, include the
    /// return value of <see cref="EntityTransformMessageData.GetLocalTransformMessageData"/> in
    /// the observed properties of the class that derives from <see cref="SceneItem"/>.
    /// <br/><br/>
    /// It is not permissible for this value to be set to an arbitrary value. Only
    /// <see cref="mat4.Identity"/> or a matrix previously acquired via
    /// <see cref="WorldTransform"/> are valid.
    /// </remarks>
    public mat4 LocalTransform
    {
        get => _localTransform;
        protected internal set
        {
            // Rejects the all-zero matrix before the comparison, because TransformsNearlyEqual
            // inverts the current value.
            VerifyTransform(value);
            // Changes within the 0.01 tolerance are dropped. No event is raised and the world
            // caches stay valid.
            if (!TransformsNearlyEqual(_localTransform, value))
            {
                _localTransform = value;
                OnPropertyChanged(nameof(LocalTransform));
                // Clears the cached world transform on this item and on every descendant, because
                // each one depends on this local transform.
                InvalidateWorldTransform();
            }
        }
    }
    private mat4 _localTransform = mat4.Identity;

    /// <summary>
    ///  Similar to <see cref="LocalTransform"/>, but represents the transform in the global space.
    /// </summary>
    /// <remarks>
    /// While a valid value must be routinely passed to this property, the getter can cause recalculation
    /// of the WorldTransform value. Consider caching it if called many times.
    /// </remarks>
    public mat4 WorldTransform
    {
        // ReSharper disable once PossiblyImpureMethodCallOnReadonlyVariable
        // [Intentional] caching logic doesn't cause any side effects, it is only an optimization.
        get => _worldTransformCache ??= CalculateWorldTransform(Parent);

        protected set
        {
            VerifyTransform(value);
            // A root item has the identity as its parent transform, so its local transform equals
            // the world value.
            var parentTransform = Parent?.WorldTransform ?? mat4.Identity;
            // Converts the world value into parent space. Reading WorldTransform afterwards gives
            // parent * (parent⁻¹ * value) = value, up to rounding.
            LocalTransform = parentTransform.Inverse * value;
        }
    }
    private mat4? _worldTransformCache;

    /// <summary>
    /// Determines if a new parent would cause a circular hierarchy.
    /// </summary>
    /// <exception cref="ArgumentException">If a circular hierarchy would form.</exception>
    internal void ValidateParent(SceneItem? newParent)
    {
        // Walks from the new parent to the root. If the chain reaches this item, the new parent
        // would create a loop. A null parent always passes.
        for (SceneItem? parent = newParent; parent is not null; parent = parent.Parent)
        {
            if (ReferenceEquals(parent, this))
                throw new ArgumentException("Cannot change parent: cyclical hierarchy detected.");
        }
    }

    /// <summary>
    /// Call after setting a new parent to update children.
    /// </summary>
    /// <remarks>
    /// Unfortunately, parent assignments can happen in constructors, where <c>this.Scene</c> is not yet completely initialized.
    /// To support the use case of automatically sending children to the renderer when their parent is set,
    /// this call to child Add/Detach happens at the top of all the observed property setters.
    /// Always initialize using observed property setters, to create Scene-synced hierarchies of arbitrary depth.
    /// Only created updates are allowed to not use observed properties, since this would prevent further hierarchy creation.
    /// A possibility for the future is for observed properties to both use CreateModel messages and to set hierarchies "after creation".
    /// </remarks>
    internal void AttachParent(SceneItem? newParent)
    {
        // The attached flag is set before the parent is published. A concurrent reader may briefly
        // see the flag with the old parent.
        _isAttachedToParent = true;
        Interlocked.Exchange(ref _parent, newParent);
    }

    internal void DetachParent()
    {
        // On detach the order is reversed: the parent is cleared first, then the flag.
        Interlocked.Exchange(ref _parent, null);
        _isAttachedToParent = false;
    }

    internal void RaiseParentPropertyChanged()
    {
        OnPropertyChanged(nameof(Parent));
    }

    protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = "")
    {
        PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));

        // Changing the parent moves the item in world space, so its cached world transform and its
        // descendants' caches are cleared.
        if (propertyName == nameof(Parent))
        {
            InvalidateWorldTransform();
        }

        // Only items reachable from the scene tree invalidate the scene. Detached items only raise
        // PropertyChanged.
        if (IsAttachedToSceneTree && PropertyInvalidatesScene(propertyName))
        {
            Scene.OnSceneInvalidated();
        }
    }

    /// <summary>
    /// Derived items override this to name the properties that require a scene update. The base
    /// class names none.
    /// </summary>
    protected virtual bool PropertyInvalidatesScene(string propertyName)
    {
        return false;
    }

    /// <summary>
    /// Gets or creates the collection of child scene objects. I.e. objects whose <see cref="Parent"/> property is set to
    /// <see langword="this"/>.
    /// </summary>
    /// <remarks>
    /// Denote the scene object as changed when mutating the collection, when necessary.
    /// Do not attempt to change the contents of the collection, or to access its items while any threads are
    /// modifying it. Additionally, when subscribing to <see cref="ObservableCollection{T}.CollectionChanged"/>,
    /// assume that the event may be raised on alternate threads, and that it should be deferred.
    /// </remarks>
    protected internal SceneItemCollection GetOrCreateChildCollection()
        => LazyInitializer.EnsureInitialized(ref _children, GenerateChildCollection);

    /// <summary>
    /// <inheritdoc cref="GetOrCreateChildCollection"/>
    /// </summary>
    /// <remarks>
    /// Consider if you want to observe <see cref="ObservableCollection{T}.CollectionChanged"/> and trigger a <see cref="Scene.QueueDeltaUpdate"/> when the collection is mutated.
    /// </remarks>
    protected virtual SceneItemCollection GenerateChildCollection() => new(this);

    protected void InvalidateScene()
    {
        Scene.OnSceneInvalidated();
    }

    /// <summary>
    /// Assigns <paramref name="value"/> to <paramref name="propertyVariable"/> when the new values differ, raising the
    /// <see cref="SceneItem.PropertyChanged"/> event, and invalidating
    /// the current <see cref="Scene"/> state when the item is present in the <see cref="Scene"/>
    /// hierarchy.
    /// </summary>
    /// <returns><see langword="true"/> if the assignment triggered changes.</returns>
    protected bool SetProperty<T>(
        [NotNullIfNotNull(nameof(value))] ref T propertyVariable,
        T? value,
        IEqualityComparer<T> comparer,
        [CallerMemberName] string propertyName = "")
    {
        // Nothing is written and no event is raised when the comparer reports the values as equal.
        var changed = !comparer.Equals(propertyVariable, value);

        if (changed)
        {
            // Only the assignment runs under the change lock. The change event is raised after the
            // lock is released.
            Scene.EnterChangeLock();
            try
            {
                // ReSharper disable once ConditionalAccessQualifierIsNonNullableAccordingToAPIContract
                // [Intentional] null assignment must be allowed.
                propertyVariable = value!;
            }
            finally
            {
                Scene.ExitChangeLock();
            }

            OnPropertyChanged(propertyName);
        }

        return changed;
    }

    protected bool SetProperty<T>(
        [NotNullIfNotNull(nameof(value))] ref T propertyVariable,
        T? value,
        [CallerMemberName] string propertyName = "")
    {
        return SetProperty(ref propertyVariable, value, EqualityComparer<T>.Default, propertyName);
    }

    public static IEnumerable<SceneItem> GetChildren(SceneItem sceneItem)
    {
        // An item whose child collection was never created reports no children, and the collection
        // is not created.
        return sceneItem._children ?? Enumerable.Empty<SceneItem>();
    }

    /// <summary>
    /// Gets all descendants of an item (recursively).
    /// </summary>
    /// <remarks>
    /// Used in the internal implementation of <see cref="SceneItem.InvalidateWorldTransform"/>.
    /// </remarks>
    [Pure]
    public static IEnumerable<SceneItem> GetDescendants(SceneItem sceneItem)
        => GetChildren(sceneItem).SelectMany(i => GetDescendants(i).Prepend(i));

    /// <summary>
    /// The batch scope groups the change notifications from the whole subtree into one update.
    /// </summary>
    private void InvalidateWorldTransform()
    {
        using var _ = Scene.BeginBatchUpdate();

        // Note: since only the LocalTransform disambiguates items in a scene,
        // we don't necessarily need to recalculate the transforms back up the parent chain here.
        // Even if WorldTransform is retrieved from an arbitrary item, to change it,
        // another set of the same arbitrary item will first be required.
        foreach (var item in GetDescendants(this).Prepend(this))
        {
            // Clearing the cache makes the next read recompute from the current parent chain.
            item._worldTransformCache = null;
            item.OnPropertyChanged(nameof(WorldTransform));
        }
    }

    [Pure]
    private mat4 CalculateWorldTransform(SceneItem? parent)
        => (parent?.WorldTransform ?? mat4.Identity) * LocalTransform;

    // ReSharper disable once PossiblyImpureMethodCallOnReadonlyVariable
    public static bool TransformsNearlyEqual(mat4 x, mat4 y, float epsilon = 0.01f)
    {
        // If x⁻¹·y is close to the identity, the two matrices are nearly equal. Each element of
        // the difference is tested against epsilon. Example: matrices that differ by a translation
        // of 0.005 give a delta of 0.005 in that entry, which counts as equal.
        var delta = x.Inverse * y - mat4.Identity;
        for (var i = 0; i < delta.Count; i++)
        {
            if (MathF.Abs(delta[i]) > epsilon)
            {
                return false;
            }
        }

        return true;
    }

    /// <summary>
    /// (Rigorously) reject invalid matrices, which would seriously complicate calculations on the C# side in other methods.
    /// We however assume that the renderer properly detects and disallows invalid updates.
    /// </summary>
    private static void VerifyTransform(mat4 value)
    {
        // Only the all-zero default matrix is rejected. Other singular matrices pass this check.
        if (value == default)
        {
            throw new ArgumentException($"Invalid matrix. Use `{nameof(mat4)}.{nameof(mat4.Identity)}`, not `new {nameof(mat4)}()` or `default`");
        }
    }
}
