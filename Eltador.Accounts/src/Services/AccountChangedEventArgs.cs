using System;

namespace Eltador.Accounts.Services
{
    /// <summary>
    ///     Provides an <see cref="EventArgs"/> for the <see cref="IAccountService.AccountChanged"/> event.
    /// </summary>
    public class AccountChangedEventArgs : EventArgs
    {
        /// <summary>
        ///     Initializes a new instance of the <see cref="AccountChangedEventArgs" /> class using the specified parameters.
        /// </summary>
        /// <param name="account" type="ChaosAccount">
        ///     The new account.
        /// </param>
        public AccountChangedEventArgs(ChaosAccount account)
        {
            // The account is stored as given; because ChaosAccount is a positional record its
            // members cannot be reassigned after construction.
            Account = account;
        }

        /// <summary>
        ///     Gets the new account.
        /// </summary>
        /// <value type="ChaosAccount">
        ///     The new <see cref="ChaosAccount" />.
        /// </value>
        public ChaosAccount Account { get; }
    }
}
