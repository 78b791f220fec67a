/*
 * Exception thrown when native token creation reports an error or returns no token.
 */
namespace Eltador.Accounts.Ula.Client;

public class UlaNativeException : Exception
{
	public UlaNativeException(string message) : base(message)
	{
	}
}
