/*
 * Contract for components that supply an AuthInfo value on request.
 */
namespace Eltador.License.Services;

public interface IAuthInfoProvider
{
    AuthInfo GetAuthInfo();
}
