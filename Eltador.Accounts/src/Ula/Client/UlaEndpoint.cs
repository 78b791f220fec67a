/*
 * Builds the local ULA base address once, when constructed, from a port stored in a per-user file.
 * If that file is missing, unreadable or not an integer, it falls back to port 30301.
 */
using Chaos.WebServices.Endpoints;
using Eltador.FileSystem;

namespace Eltador.Accounts.Ula.Client;

public sealed class UlaEndpoint : IEndpoint, IWebServiceEndpoint
{
	private const int DefaultPort = 30301;

	public Uri Uri { get; }

	public UlaEndpoint(IFileSystemProvider fileSystemProvider, ILogger logger)
	{
		int port = GetUlaPort(fileSystemProvider, logger);
		this.Uri = new Uri($"http://localhost:{port}/");
	}

	private static int GetUlaPort(IFileSystemProvider fileSystemProvider, ILogger logger)
	{
		string windowsPortFile = Path.Combine(
			Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData),
			"Chaos",
			"UnifiedLogin",
			"run",
			"port");

		string nonWindowsPortFile = Path.Combine(
			Environment.GetFolderPath(Environment.SpecialFolder.UserProfile),
			".Chaos",
			"UnifiedLogin",
			"run",
			"port");

		string portFile = OperatingSystem.IsWindows() ? windowsPortFile : nonWindowsPortFile;

		if (fileSystemProvider.Exists(portFile))
		{
			try
			{
				if (int.TryParse(fileSystemProvider.ReadAllText(portFile), out int portFilePort))
				{
					return portFilePort;
				}
			}
			catch (Exception exception)
			{
				logger.LogException(exception);
			}
		}

		// Reached on every failure path, including after an exception was already logged above.
		logger.LogError("Could not obtain port for ULA falling back to default port.");
		return DefaultPort;
	}
}
