namespace Eltador.SceneModel;

/// <summary>
/// Event data for any event that concerns an entire Scene (not just one SceneItem).
/// </summary>
public class ModelKeysEventArgs : EventArgs
{
    /// <summary>
    /// The collection is stored as given, without a copy.
    /// </summary>
    public ModelKeysEventArgs(IReadOnlyCollection<object> modelKeys)
    {
        ModelKeys = modelKeys;
    }

    /// <remarks>
    /// Initially <c>ModelKey</c>s are not mandatory to guarantee identifying rendered objects. But while this is the
    /// case this method will return the <c>ObjectKey</c>s when no <c>ModelKeys</c> is specified.
    /// </remarks>
    public IReadOnlyCollection<object> ModelKeys { get; }
}
