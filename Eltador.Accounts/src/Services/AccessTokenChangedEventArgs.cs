using System;

namespace Eltador.Accounts.Services
{
    /// <summary>
    ///     Provides an <see cref="EventArgs"/> for the <see cref="IAccountService.AccessTokenChanged"/> event.
    /// </summary>
    public class AccessTokenChangedEventArgs : EventArgs
    {
        /// <summary>
        ///     Initializes a new instance of the <see cref="AccessTokenChangedEventArgs" /> class using the specified parameters.
        /// </summary>
        /// <param name="accessToken" type="string">
        ///     The new access token.
        /// </param>
        public AccessTokenChangedEventArgs(string accessToken)
        {
            // The token is passed through unchanged; nothing here rejects a null or empty value.
            AccessToken = accessToken;
        }

        /// <summary>
        ///     Gets the new access token.
        /// </summary>
        /// <value type="string">
        ///     The new access token.
        /// </value>
        public string AccessToken { get; }
    }
}
