using System;

namespace Eltador.Accounts.Ula.Client
{
    /// <summary>
    ///     Provides an <see cref="EventArgs"/> for the <see cref="IUlaTokenManager.StateChanged"/> event.
    /// </summary>
    public class UlaTokenStateChangedEventArgs : EventArgs
    {
        /// <summary>
        ///     Initializes a new instance of the <see cref="UlaTokenStateChangedEventArgs" /> class using the specified parameters.
        /// </summary>
        /// <param name="state" type="UlaTokenState">
        ///     The <see cref="UlaTokenState" /> to become the current state.
        /// </param>
        public UlaTokenStateChangedEventArgs(UlaTokenState state)
        {
            // The value reported is the state just assigned, so handlers see the new state even if
            // it changes again before they read the manager.
            State = state;
        }

        /// <summary>
        ///     Gets the current state.
        /// </summary>
        /// <value type="UlaTokenState">
        ///     One of the <see cref="UlaTokenState" /> values.
        /// </value>
        public UlaTokenState State { get; }
    }
}
