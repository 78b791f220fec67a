/*
 * Turns the account manager's state into the AuthInfo passed to license engagement: user-id mode
 * with the account's Guid when signed in, otherwise the default value.
 */
using System;
using System.Runtime.InteropServices;
using Eltador.Accounts.Services;
using Eltador.License.Services.Marshaling;

namespace Eltador.License.Services;

public readonly struct AuthInfo
{
    public AuthMode Mode { get; init; }

    public Guid UserGuid { get; init; }
}

public class AuthInfoProvider : IAuthInfoProvider
{
    private IChaosAccountManager _accountManager;

    public AuthInfoProvider(IChaosAccountManager accountManager)
    {
        _accountManager = accountManager;
    }

    public AuthInfo GetAuthInfo()
    {
        // Only a signed-in account yields a user id.
        if (_accountManager.State != AccountState.Authenticated)
        {
            return default;
        }
        
        // A null account, or an id that is not a Guid, also gives the default AuthInfo, whose Mode
        // is the enum's zero value and whose UserGuid is Guid.Empty.
        if (!Guid.TryParse(_accountManager.Account?.Id, out var id))
        {
            return default;
        }

        return new AuthInfo
        {
            Mode = AuthMode.UserId,
            UserGuid = id
        };
    }
}
