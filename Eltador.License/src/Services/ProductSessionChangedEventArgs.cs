namespace Eltador.License.Services;

/// <summary>
/// Provides data for the <see cref="IChaosSessionManager.ProductSessionChanged"/> event.
/// </summary>
public class ProductSessionChangedEventArgs : EventArgs
{
    /// <summary>
    /// Gets the product session.
    /// </summary>
    public required IProductSession Session { get; init; }

    /// <summary>
    /// Gets the current session state.
    /// </summary>
    public required ProductSessionState CurrentState { get; init; }

    /// <summary>
    /// Gets the session state before the event.
    /// </summary>
    public required ProductSessionState PreviousState { get; init; }

    /// <summary>
    /// Gets the reason of the state change.
    /// </summary>
    public required ProductSessionChangeReason Reason { get; init; }
}
