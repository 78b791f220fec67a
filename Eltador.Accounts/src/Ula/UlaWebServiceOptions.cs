/*
 * Holds one shared default ApiClientOptions instance and an extension method that creates a
 * UlaEndpoint, which reads the port file when it is constructed.
 */
using Chaos.WebServices;
using Chaos.WebServices.Endpoints;
using Eltador.Accounts.Ula.Client;
using Eltador.FileSystem;

namespace Eltador.Accounts.Ula;

public static class UlaWebServiceOptions
{
	public static ApiClientOptions ApiClientOptions { get; } = new ApiClientOptions();

	public static IEndpoint UseUlaEndpoint(this IChaosEnvironments environments, IFileSystemProvider fileSystemProvider, ILogger logger)
	{
		return new UlaEndpoint(fileSystemProvider, logger);
	}
}
