/*
 * Contract for obtaining the ClientInfo that describes this client machine.
 */
namespace Eltador.License.Services;

public interface IClientInfoProvider
{
    ClientInfo GetClientInfo();
}
