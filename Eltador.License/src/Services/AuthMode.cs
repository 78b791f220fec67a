/*
 * Authentication modes stored as int values: disabled, or by user ID.
 */
namespace Eltador.License.Services;

public enum AuthMode : int
{
    Disabled = 0,

    UserId = 2,
}
