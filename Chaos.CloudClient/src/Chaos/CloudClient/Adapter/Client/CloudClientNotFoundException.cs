/*
 * Exception raised when the Chaos Cloud Client cannot be located; both constructors put the given
 * reason into a fixed message that asks for a per-user install.
 */
namespace Chaos.CloudClient.Adapter.Client;

public class CloudClientNotFoundException : Exception
{
    public CloudClientNotFoundException(string reason)
        : base($"Chaos Cloud Client not found. Reason: {reason} - Please ensure that Chaos Cloud Client is installed for the current user.") { }

    public CloudClientNotFoundException(string reason, Exception innerException)
        : base($"Chaos Cloud Client not found. Reason: {reason} - Please ensure that Chaos Cloud Client is installed for the current user.", innerException) { }
}
