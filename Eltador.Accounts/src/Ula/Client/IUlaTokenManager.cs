using System;
using System.Threading;
using System.Threading.Tasks;

namespace Eltador.Accounts.Ula.Client;

/// <summary>
/// Represents a class that tracks the availability of the Chaos framework.
/// </summary>
public interface IUlaTokenManager
{
    /// <summary>
    /// A event that will be raised if the value of <see cref="UlaToken"/> has changed.
    /// </summary>
    event EventHandler<UlaTokenChangedEventArgs> TokenChanged;

    /// <summary>
    /// A event that will be raised if the value of <see cref="State"/> has changed.
    /// </summary>
    event EventHandler<UlaTokenStateChangedEventArgs> StateChanged;

    /// <summary>
    /// Gets the chaos authentication token.
    /// </summary>
    string UlaToken { get; }

    /// <summary>
    /// Gets the <see cref="UlaTokenState"/> of the <see cref="IUlaTokenManager"/> instance.
    /// </summary>
    UlaTokenState State { get; }

    /// <summary>
    /// Ensures that all Chaos related information has been retrieved. This is needed in order to guarantee
    /// that all information are available when requesting values from this manager.
    /// </summary>
    /// <param name="cancellationToken">The <see cref="CancellationToken"/> to use.</param>
    /// <returns>An awaitable <see cref="Task"/> object.</returns>
    Task<UlaTokenState> EnsureInitializedAsync(CancellationToken cancellationToken = default);
}
