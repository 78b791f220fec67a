/*
 * Reads the local license client settings from an XML file once, at construction, and exposes them
 * together with availability checks of the main host and port. The file path comes from an
 * environment variable when it is set; otherwise a fixed per-OS folder is used. Any load failure
 * is logged and leaves Settings null. The status members then pass a null host and port on to the
 * availability checker.
 */
using System;
using System.IO;
using System.Net;
using System.Security;
using System.Threading;
using System.Threading.Tasks;
using System.Xml.Linq;
using Eltador.FileSystem;
using Eltador.Integration.Utils;
using Newtonsoft.Json;

namespace Eltador.License.Utils
{
	public class CgAuthInfoProvider : ICgAuthInfoProvider
	{
		private const int DefaultPort = 30304;

		public string Source { get; }

		public CgAuthSettings? Settings { get; }

		/// <summary>
		/// Computed on every read. GetStatusAsync asks the remote side instead; both use only the
		/// main host and port, not the alternatives.
		/// </summary>
		public AvailabilityStatus Status => AvailabilityChecker.GetLocalStatus(Settings?.Host, Settings?.Port);
		
		public Task<AvailabilityStatus> GetStatusAsync(CancellationToken cancellationToken = default) => AvailabilityChecker.GetRemoteStatusAsync(Settings?.Host, Settings?.Port, ct: cancellationToken);
		
		public CgAuthInfoProvider(IFileSystemProvider fileSystemProvider, ILogger logger)
			: this(fileSystemProvider, logger, GetDefaultPath())
		{
		}

		/// <summary>
		/// Settings are loaded synchronously in the constructor, so the file is read once per
		/// instance and later changes to it are not seen.
		/// </summary>
		public CgAuthInfoProvider(IFileSystemProvider fileSystemProvider, ILogger logger, string path)
		{
			Source = path;
			Settings = LoadSettings(fileSystemProvider, logger, path);
		}

		private static CgAuthSettings? LoadSettings(IFileSystemProvider fileSystemProvider, ILogger logger, string path)
		{
			logger.LogInformation($"Loading cgauth settings from {path}");
			try
			{
				// A missing file, or any extension other than exactly ".xml", returns null without
				// parsing. The comparison is case-sensitive, so ".XML" is also rejected.
				if (!fileSystemProvider.Exists(path) || Path.GetExtension(path) != ".xml")
				{
					logger.LogError("Could not load cgauth settings because the file does not exist or is not accessible");
					return null;
				}

				// The file is read directly from path, not through fileSystemProvider. A missing
				// LicServer element still yields settings, with null hosts and default ports.
				var xmlRoot = XDocument
					.Load(path)
					.Root?.Element("LicServer");

				// Each port falls back to DefaultPort when its element is missing or is not an
				// integer. For example, <Port>abc</Port> gives DefaultPort while <Port>1234</Port>
				// gives 1234.
				return new CgAuthSettings
				{
					Host = xmlRoot?.Element("Host")?.Value,
					Port = int.TryParse(xmlRoot?.Element("Port")?.Value, out var port)
						? port
						: DefaultPort,
					AlternativeHost1 = xmlRoot?.Element("Host1")?.Value,
					AlternativePort1 = int.TryParse(xmlRoot?.Element("Port1")?.Value, out var port1)
						? port1
						: DefaultPort,
					AlternativeHost2 = xmlRoot?.Element("Host2")?.Value,
					AlternativePort2 = int.TryParse(xmlRoot?.Element("Port2")?.Value, out var port2)
						? port2
						: DefaultPort
				};
			}
			catch (Exception ex)
			{
				// Malformed XML or a read error lands here and also leaves Settings null.
				logger.LogException(ex, "An error occured while parsing the cgauth settings");
				return null;
			}
		}

		private static string GetDefaultPath()
		{
			try
			{
				var envValue = Environment.GetEnvironmentVariable("VRAY_AUTH_CLIENT_FILE_PATH");
				if (!string.IsNullOrEmpty(envValue))
				{
					// The variable names a folder, and the file name is appended to it.
					return Path.Combine(envValue, "vrlclient.xml");
				}
			}
			catch (SecurityException)
			{
				// No permission to read env values, ignore
			}
			
			// Windows uses the common program files folder; other OSes use a dot-prefixed folder
			// under the user profile.
			return OperatingSystem.IsWindows()
				? Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonProgramFiles), "ChaosGroup", "vrlclient.xml")
				: Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), ".ChaosGroup", "vrlclient.xml");
		}
	}
	
	/// <summary>
	/// A plain settings holder. The JsonIgnore members are computed from a host and port pair and
	/// are left out of JSON output.
	/// </summary>
	public class CgAuthSettings
	{
		public string? Host { get; init; }

		public int Port { get; init; }

		[JsonIgnore]
		public EndPoint? EndPoint => EndPointUtils.GetEndpoint(Host, Port);

		[JsonIgnore] 
		public Uri? Url => EndPointUtils.GetUrl(Host, Port);
		
		
		public string? AlternativeHost1 { get; init; }

		public int AlternativePort1 { get; init; }
		
		[JsonIgnore]
		public EndPoint? AlternativeEndPoint1 => EndPointUtils.GetEndpoint(AlternativeHost1, AlternativePort1);
		
		[JsonIgnore] 
		public Uri? AlternativeUrl1 => EndPointUtils.GetUrl(AlternativeHost1, AlternativePort1);

		public string? AlternativeHost2 { get; init; }

		public int AlternativePort2 { get; init; }
		
		[JsonIgnore]
		public EndPoint? AlternativeEndPoint2 => EndPointUtils.GetEndpoint(AlternativeHost2, AlternativePort2);
		
		[JsonIgnore] 
		public Uri? AlternativeUrl2 => EndPointUtils.GetUrl(AlternativeHost2, AlternativePort2);


		/// <summary>
		/// True only when the second alternative host and port form a URL with the https scheme; a
		/// null URL gives false.
		/// </summary>
		[JsonIgnore] 
		public bool IsCloudLicensing => AlternativeUrl2?.Scheme == Uri.UriSchemeHttps;
	}
}
