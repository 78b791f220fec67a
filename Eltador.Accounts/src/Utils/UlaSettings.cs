using System.Net;
using Newtonsoft.Json;
using Eltador.Integration.Utils;

namespace Eltador.Accounts.Utils;

/// <summary>
/// Every section is required; a file without one of them fails to deserialize and the provider
/// reports null settings.
/// </summary>
[JsonObject(ItemRequired = Required.Always)]
public class UlaSettings
{
	public required BackendSettings Backend { get; init; }

	public required ApplicationSettings Application { get; init; }

	public required HttpSettings Http { get; init; }

	public required OAuthSettings Oauth { get; init; }

	public required SsoSettings Sso { get; init; }

	public required DbSettings Db { get; init; }

	public required AuthTokenSettings AuthToken { get; init; }

	public required ProxySettings Proxy { get; init; }

	/// <summary>
	/// Settings for the backend server
	/// </summary>
	public class BackendSettings
	{
		/// <summary>
		/// URL for the backend API
		/// </summary>
		public required string Url { get; init; }
	}

	/// <summary>
	/// The JSON names here do not follow snake_case, so private init-only aliases take the raw keys
	/// and forward them to the public properties.
	/// </summary>
	public class ApplicationSettings
	{
		public required string LogLevel { get; init; }

		public required string LogDirectory { get; init; }

		/// <summary>
		/// Maps "loglevel", which snake_case would otherwise expect as "log_level".
		/// </summary>
		[JsonProperty("loglevel")]
		string LogLevelJson
		{
			init => LogLevel = value;
		}

		/// <summary>
		/// Maps "logs_dir", which does not match the property name under any naming strategy.
		/// </summary>
		[JsonProperty("logs_dir")]
		string LogDirectoryJson
		{
			init => LogDirectory = value;
		}
	}

	/// <summary>
	/// Settings for the HTTP server
	/// </summary>
	public class HttpSettings
	{
		/// <summary>
		/// Hostname or address for the ula http server 
		/// </summary>
		public required string Host { get; init; }

		/// <summary>
		/// Port for the ula http server
		/// </summary>
		public required int Port { get; init; }

		/// <summary>
		/// Endpoint derived from the Host and Port properties 
		/// </summary>
		[JsonIgnore]
		public EndPoint EndPoint => EndPointUtils.GetEndpoint(this.Host, this.Port);

		/// <summary>
		/// Url derived from the Host and Port properties 
		/// </summary>
		[JsonIgnore]
		public Uri Url => EndPointUtils.GetUrl(this.Host, this.Port);

		/// <summary>
		/// Timeout for reads on open TCP connection to the HTTP server
		/// </summary>
		public required long ReadTimeout { get; init; }

		/// <summary>
		/// Timeout for writes on open TCP connection to the HTTP server
		/// </summary>
		public required long WriteTimeout { get; init; }

		/// <summary>
		/// Timeout for reusing an open TCP connection to the HTTP server for multiple HTTP requests. After the timeout a new TCP connection is created.
		/// </summary>
		public required long IdleTimeout { get; init; }

		/// <summary>
		/// Timeout for a graceful shutdown of the HTTP server
		/// </summary>
		public required long ShutdownTimeout { get; init; }
	}

	/// <summary>
	/// Timeouts are plain numbers; their unit is set by the service that writes the file.
	/// </summary>
	public class OAuthSettings
	{
		/// <summary>
		/// Path on this system to redirect after authentication (e.g. "/")
		/// </summary>
		public required string RedirectPath { get; init; }

		/// <summary>
		/// OAuth client id
		/// </summary>
		public required string ClientId { get; init; }

		/// <summary>
		/// List of oauth scopes (e.g. [ "openid", "profile", "offline_access" ])
		/// </summary>
		public required string[] Scopes { get; init; }

		/// <summary>
		/// Timeout for connecting to the token server after attempted HTTPS connection
		/// </summary>
		public required long DialTimeout { get; init; }

		/// <summary>
		/// Timeout for the whole HTTPS connection from initiation to receiving the token response from the token server
		/// </summary>
		public required long Timeout { get; init; }
	}

	public class SsoSettings
	{
		/// <summary>
		/// Timeout for connecting to the login server after attempted HTTPS connection
		/// </summary>
		public required long DialTimeout { get; init; }

		/// <summary>
		/// Timeout for the whole HTTPS connection from initiation to completion from the login server
		/// </summary>
		public required long Timeout { get; init; }
	}

	/// <summary>
	/// As in ApplicationSettings, the aliases below catch keys that snake_case naming would not
	/// produce.
	/// </summary>
	public class DbSettings
	{
		/// <summary>
		/// Directory that will store the local account database 
		/// </summary>
		public required string Path { get; init; }

		/// <summary>
		/// Name of the database within the directory
		/// </summary>
		public required string DatabaseName { get; init; }

		/// <summary>
		/// Username used for the database 
		/// </summary>
		public required string UserName { get; init; }

		/// <summary>
		/// Maps "dbname" rather than "database_name".
		/// </summary>
		[JsonProperty("dbname")]
		string DatabaseNameJson
		{
			init => DatabaseName = value;
		}

		/// <summary>
		/// Maps "username" rather than "user_name".
		/// </summary>
		[JsonProperty("username")]
		string UserNameJson
		{
			init => UserName = value;
		}
	}

	/// <summary>
	/// Minutes, per the comment below; a value of 60 means one hour.
	/// </summary>
	public class AuthTokenSettings
	{
		/// <summary>
		/// Expiration time for the access token in minutes
		/// </summary>
		public required long Expiration { get; init; }
	}

	/// <summary>
	/// Url is required even when Enabled is false.
	/// </summary>
	public class ProxySettings
	{
		/// <summary>
		/// State of the proxy to be activated
		/// </summary>
		public required bool Enabled { get; init; }

		/// <summary>
		/// Url of the proxy
		/// </summary>
		public required string Url { get; init; }
	}
}
