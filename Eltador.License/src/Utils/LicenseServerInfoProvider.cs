/*
 * Fetches the license server's JSON configuration over HTTP from the URL found in the local client
 * settings and exposes it once loaded. The fetch starts in the constructor and is kept as a task.
 * Settings reads null until that task completes successfully, while GetStatusAsync and
 * EnsureInitializedAsync wait for it. Load failures resolve the task to null rather than faulting
 * it.
 */
using System;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using Eltador.Integration.Utils;
using Eltador.Network;
using Eltador.WebServices.Conventions;
using Newtonsoft.Json;
using WebServiceContractResolver = Eltador.WebServices.GenericContractResolver;

namespace Eltador.License.Utils
{
	public class LicenseServerInfoProvider : ILicenseServerInfoProvider
	{
		private static readonly TimeSpan DefaultTimeout = TimeSpan.FromSeconds(1);
		
		private readonly Task<LicenseServerSettings?> _settingsTask;

		public Uri? Source { get; }

		/// <summary>
		/// Result is read only after IsCompletedSuccessfully is true, so this never blocks; a
		/// pending task gives null.
		/// </summary>
		public LicenseServerSettings? Settings => !_settingsTask.IsCompletedSuccessfully ? null : _settingsTask.Result;

		public AvailabilityStatus Status => AvailabilityChecker.GetLocalStatus(Settings?.Http.Host, Settings?.Http.Port);
		
		/// <summary>
		/// Takes the Url of the local client settings, which is null when those settings failed to
		/// load.
		/// </summary>
		public LicenseServerInfoProvider(
			IHttpProvider httpProvider,
			ICgAuthInfoProvider cgAuthInfoProvider,
			ILogger logger)
			: this(httpProvider, logger, cgAuthInfoProvider.Settings?.Url)
		{
		}

		public LicenseServerInfoProvider(
			IHttpProvider httpProvider,
			ILogger logger,
			Uri? uri)
		{
			_settingsTask = LoadSettingsAsync(httpProvider, logger, uri);
			Source = uri;
		}

		public async Task<AvailabilityStatus> GetStatusAsync(CancellationToken cancellationToken = default)
		{
			var settings = await _settingsTask.ConfigureAwait(false);
			return await AvailabilityChecker.GetRemoteStatusAsync(settings?.Http.Host, settings?.Http.Port, ct: cancellationToken).ConfigureAwait(false);
		}
		
		/// <summary>
		/// Completes when the fetch task does. Cancelling stops only the wait, not the fetch, which
		/// runs with CancellationToken.None.
		/// </summary>
		public Task EnsureInitializedAsync(CancellationToken cancellationToken = default) => _settingsTask.WaitAsync(cancellationToken);

		private static async Task<LicenseServerSettings?> LoadSettingsAsync(IHttpProvider httpProvider, ILogger logger,
			Uri? uri)
		{
			try
			{
				logger.LogInformation($"Loading license server settings from {uri}");
				using var response = await httpProvider.SendAsync(
						HttpMethod.Get,
						new Uri(uri!, "/config"),
						null,
						CancellationToken.None,
						timeout: DefaultTimeout)
					.ConfigureAwait(false);
				
				// The response is read and deserialized whatever its status code.
				var json = await response.Content.ReadAsStringAsync().ConfigureAwait(false);
				var jsonSettings = new JsonSerializerSettings()
				{
					ContractResolver = new WebServiceContractResolver(NamingStrategies.CamelCase)
				};
				
				// Uses camel-case naming from the web-service contract resolver; an empty body
				// deserializes to null.
				return JsonConvert.DeserializeObject<LicenseServerSettings>(json, jsonSettings);
			}
			catch (TimeoutException)
			{
				// A timeout returns null without logging, while other failures are logged first.
				return null;
			}
			catch (Exception ex)
			{
				logger.LogException(ex, "An error occured while parsing the license server settings");
				return null;
			}
		}
	}

	public class LicenseServerSettings
	{
		/// <summary>
		/// Private init-only setters let JSON keys that differ from the property names fill the
		/// public properties, e.g. "local" sets Http and "readonly" sets IsReadOnly.
		/// </summary>
		[JsonProperty("readonly")]
		private bool IsReadOnlyJson { init => IsReadOnly = value; }

		[JsonProperty("local")]
		private HttpSettings HttpJson { init => Http = value; }

		[JsonProperty("file")]
		private string ConfigPathJson { init => ConfigPath = value; }


		[JsonIgnore]
		public required Uri Source { get; init; }
		
		public required HttpSettings Http { get; init; }

		public required ProxySettings Proxy { get; init; }

		public required DiagnosticsSettings Diagnostics { get; init; }

		public required string ConfigPath { get; init; }

		public required bool IsReadOnly { get; init; }

		
		public class HttpSettings
		{
			public required string Host { get; init; }

			public required int Port { get; init; }
			
			/// <summary>
			/// Host and Port are filled from the vrolHost and vrolPort keys through these private
			/// setters.
			/// </summary>
			[JsonProperty("vrolHost")]
			private string HostJson { init => Host = value; }

			[JsonProperty("vrolPort")]
			private int PortJson { init => Port = value; }

			[JsonIgnore]
			public System.Net.EndPoint EndPoint => EndPointUtils.GetEndpoint(Host, Port);

			[JsonIgnore] 
			public Uri Url => EndPointUtils.GetUrl(Host, Port);
		}

		public class ProxySettings
		{
			public required string Type { get; init; }
		}

		public class DiagnosticsSettings
		{
			/// <summary>
			/// The "level" key fills LogLevel; LogFile and Size are matched by the resolver's
			/// naming strategy.
			/// </summary>
			[JsonProperty("level")]
			private string LogLevelJson { init => this.LogLevel = value; }

			public required string LogFile { get; init; }

			public required string LogLevel { get; init; }

			public required long Size { get; init; }
		}
	}
}
