/*
 * Starts the cloud helper executable as a hidden child process and wraps it in a connected
 * SceneUploadApiClient. The helper path comes from a JSON config file and is cached after the
 * first successful lookup. The helper's first output line is parsed as JSON for its gRPC address
 * and session id, a channel is opened to that address, and the client connects before being
 * returned.
 */
using System.Diagnostics;
using System.Text.Json;
using Eltador.FileSystem;
using Eltador.Time;
using Eltador.WebServices.Errors;
using Grpc.Net.Client;
using Eltador;

namespace Chaos.CloudClient.Adapter.Client;

/// <summary>
///     A client factory which creates <see cref="SceneUploadApiClient"/> instances.
/// </summary>
public class SceneUploadApiClientFactory : ISceneUploadApiClientFactory
{
    private readonly IDateTimeProvider _dateTimeProvider;
    private readonly IFileSystemProvider _fileSystemProvider;
    private readonly ILogger _logger;

    /// <summary>
    /// Null until a lookup succeeds; a failed lookup throws before assignment, so the next
    /// CreateAsync tries again.
    /// </summary>
    private string? _cliPath;

    public SceneUploadApiClientFactory(IDateTimeProvider dateTimeProvider, IFileSystemProvider fileSystemProvider, ILogger logger)
    {
        _dateTimeProvider = dateTimeProvider;
        _fileSystemProvider = fileSystemProvider;
        _logger = logger;
    }

    public async Task<ISceneUploadApiClient> CreateAsync(CancellationToken cancellationToken = default)
    {
        _cliPath ??= await GetCliPathAsync(cancellationToken).ConfigureAwait(false);
        // Standard output is redirected because the start-up reply is read from it and the client
        // later drains it.
        var process = Process.Start(new ProcessStartInfo
        {
            FileName = _cliPath,
            Arguments = "webview --json --collaborationOnly",
            RedirectStandardOutput = true,
            WindowStyle = ProcessWindowStyle.Hidden,
            CreateNoWindow = true
        });

        if (process is null)
        {
            throw new ApiClientException(new ApiError { Kind = ApiErrorKind.UnexpectedResponse, Message = "Could not start Chaos Cloud process." });
        }

        // Waits for one line only; if output ends first, the null becomes an empty string, which
        // the JSON deserializer rejects.
        var line = (await process.StandardOutput.ReadLineAsync(cancellationToken).ConfigureAwait(false)) ?? "";
        var startupResponse = JsonSerializer.Deserialize<CliStartUpResponse>(line, CloudClientWebServiceOptions.CliSerializerOptions)!;

        // The helper's address is given the http scheme, so the channel talks plain, unencrypted
        // HTTP.
        var channel = CreateGrpcChannel("http://" + startupResponse.GrpcAddress);

        var client = new SceneUploadApiClient(process, channel, startupResponse.SessionId, _dateTimeProvider, _logger);
        // If connecting fails, the new client is never returned, so the helper started for it is
        // ended here rather than left running.
        try
        {
            await client.ConnectAsync(cancellationToken).ConfigureAwait(false);
        }
        catch
        {
            process.Kill();
            process.Dispose();
            channel.Dispose();
            throw;
        }
        return client;
    }

    private static GrpcChannel CreateGrpcChannel(string baseAddress)
    {
        var httpClientHandler = new HttpClientHandler();

        var grpcChannelOptions = new GrpcChannelOptions
        {
            HttpHandler = httpClientHandler
        };

        return GrpcChannel.ForAddress(baseAddress, grpcChannelOptions);
    }

    /// <summary>
    ///     Asynchronously determines the exe path of the Cloud Client by reading the config file.
    /// </summary>
    /// <param name="cancellationToken">The cancellation token.</param>
    /// <returns>The exe path of the Cloud Client.</returns>
    public async Task<string> GetCliPathAsync(CancellationToken cancellationToken = default)
    {
        // A missing config, unreadable or unparsable contents, and a configured executable that
        // does not exist each surface as CloudClientNotFoundException.
        if (!_fileSystemProvider.Exists(CloudClientWebServiceOptions.ConfigPath))
        {
            throw new CloudClientNotFoundException("Config file not found");
        }

        string cliPath;

        try
        {
            var fs = File.OpenRead(CloudClientWebServiceOptions.ConfigPath);
            await using (fs.ConfigureAwait(false))
            {
                var config = JsonSerializer.Deserialize<VCloudOptions>(fs, CloudClientWebServiceOptions.CliSerializerOptions);
                // A config that deserializes to null throws here and is reported through the catch
                // below as an unreadable config.
                cliPath = config!.Executable;
            }
        }
        catch (Exception exc)
        {
            throw new CloudClientNotFoundException("Could not read config file", exc);
        }

        if (!_fileSystemProvider.Exists(cliPath))
        {
            throw new CloudClientNotFoundException("Cloud Client exe not found");
        }

        return cliPath;
    }

    private record VCloudOptions(string Executable);

    /// <summary>
    /// Only GrpcAddress and SessionId are used by CreateAsync; property names are matched using the
    /// shared CLI serializer options.
    /// </summary>
    private record CliStartUpResponse(string GrpcAddress, string Message, string SessionId, string Type);
}
