// Stands in for the update-check client, which asks the update server whether a component is up to date.
// There is no update server here: each request is logged and nothing is sent.
namespace Eltador.UpdateLogic;

public interface IUpdateCheck
{
    void CheckUpToDate(ComponentUpdateCheckRequest request);
}

public sealed record ComponentUpdateCheckRequest(
    byte[] Fingerprint,
    string MachineName,
    string UserName,
    string HostPlatform,
    string HostVersion,
    string ProductVersion,
    string FilePath);

public sealed class UpdateCheck : IUpdateCheck
{
    private static ILogger? _logger;

    /// <summary>
    /// Starts the client for the process; requests made before it are dropped.
    /// </summary>
    public static void Initialize(ILogger logger) => _logger = logger;

    public static void Shutdown() => _logger = null;

    public void CheckUpToDate(ComponentUpdateCheckRequest request)
    {
        if (_logger is not { } logger)
            return;
        logger.LogInformation($"Update check for {request.ProductVersion} on {request.HostPlatform} {request.HostVersion} " +
            $"({request.MachineName}, {request.UserName}, fingerprint {Convert.ToBase64String(request.Fingerprint)}, file '{request.FilePath}'): not sent, no update server.");
    }
}
