/*
 * Loads the ULA config.json once, when constructed, from a per-user default path or a given one,
 * and keeps that path as Source. A missing, non-.json or unparsable file leaves Settings null.
 * Status is recomputed on every read from the settings' host and port.
 */
using Newtonsoft.Json;
using Eltador.Accounts.Ula;
using Eltador.Integration.Utils;
using Eltador.WebServices;
using Eltador.WebServices.Conventions;
using Eltador.FileSystem;

namespace Eltador.Accounts.Utils;

public class UlaInfoProvider : IUlaInfoProvider
{
	public string Source { get; }

	public UlaSettings? Settings { get; }

	public AvailabilityStatus Status => AvailabilityChecker.GetLocalStatus(this.Settings?.Http.Host, this.Settings?.Http.Port);

	public UlaInfoProvider(IFileSystemProvider fileSystemProvider, ILogger logger) : this(fileSystemProvider, logger, GetDefaultPath())
	{
	}

	public UlaInfoProvider(IFileSystemProvider fileSystemProvider, ILogger logger, string path)
	{
		this.Source = path;
		this.Settings = LoadSettings(fileSystemProvider, logger, path);
	}

	private static UlaSettings? LoadSettings(IFileSystemProvider fileSystemProvider, ILogger logger, string path)
	{
		logger.LogInformation("Loading ula settings from " + path);

		try
		{
			// The extension check ignores case, so config.JSON is accepted.
			if (!fileSystemProvider.Exists(path) || !string.Equals(Path.GetExtension(path), ".json", StringComparison.OrdinalIgnoreCase))
			{
				logger.LogError("Could not load ula settings because the file does not exist or is not accessible");
				return null;
			}

			var settings = new JsonSerializerSettings()
			{
				ContractResolver = new GenericContractResolver(NamingStrategies.SnakeCase)
			};

			// UlaSettings requires every top-level section, so a missing one throws and ends in
			// the catch below.
			return JsonConvert.DeserializeObject<UlaSettings>(fileSystemProvider.ReadAllText(path), settings);
		}
		catch (Exception e)
		{
			logger.LogException(e, "An error occured while parsing the ula settings");
			return null;
		}
	}

	private static string GetDefaultPath()
	{
		// The same per-user folder that holds the port file read by UlaEndpoint.
		if (!OperatingSystem.IsWindows())
		{
			return Path.Combine(
				Environment.GetFolderPath(Environment.SpecialFolder.UserProfile),
				".Chaos",
				"UnifiedLogin",
				"config.json"
			);
		}
		else
		{
			return Path.Combine(
				Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData),
				"Chaos",
				"UnifiedLogin",
				"config.json"
			);
		}
	}
}
