using System;

namespace Eltador.Accounts.Services
{
    /// <summary>
    ///     Provides an <see cref="EventArgs"/> for the <see cref="IAccountService.StateChanged"/> event.
    /// </summary>
    public class AccountStateChangedEventArgs : EventArgs
    {
        /// <summary>
        ///     Initializes a new instance of the <see cref="AccountStateChangedEventArgs" /> class using the specified parameters.
        /// </summary>
        /// <param name="state" type="AccountState">
        ///     The <see cref="AccountState" /> to become the current state.
        /// </param>
        public AccountStateChangedEventArgs(AccountState state)
        {
            // The state is captured when the event is raised and does not follow later changes to
            // the service's current state.
            State = state;
        }

        /// <summary>
        ///     Gets the current state.
        /// </summary>
        /// <value type="AccountState">
        ///     One of the <see cref="AccountState" /> values.
        /// </value>
        public AccountState State { get; }
    }
}
