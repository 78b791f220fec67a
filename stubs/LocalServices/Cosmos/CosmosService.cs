// Stand-in for the local content service that 001 talks to: gRPC over HTTP/2 + TLS and the package file route
// GET /api/v1/package/{path}, on https://127.0.0.1:30306, with a self-signed certificate made in memory. It serves
// the calls of 001 from a CosmosCatalogue.
using System.Net;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using Microsoft.AspNetCore.Server.Kestrel.Core;

namespace LocalServices.Cosmos;

public sealed class CosmosService : IAsyncDisposable
{
    public const int Port = 30306;

    private readonly WebApplication _app;

    private CosmosService(WebApplication app, CosmosCatalogue catalogue)
    {
        _app = app;
        Catalogue = catalogue;
    }

    public CosmosCatalogue Catalogue { get; }

    /// <summary>
    /// Starts the service on 127.0.0.1:30306. Without a catalogue, each folder under
    /// CosmosCatalogue.DefaultFolder is served as a package.
    /// </summary>
    public static async Task<CosmosService> StartAsync(CosmosCatalogue? catalogue = null)
    {
        catalogue ??= CosmosCatalogue.FromFolder(CosmosCatalogue.DefaultFolder);
        var certificate = CreateCertificate();

        var builder = WebApplication.CreateBuilder();
        builder.Logging.SetMinimumLevel(LogLevel.Warning);
        builder.WebHost.ConfigureKestrel(kestrel => kestrel.Listen(IPAddress.Loopback, Port, listen =>
        {
            listen.Protocols = HttpProtocols.Http1AndHttp2;
            listen.UseHttps(certificate);
        }));
        builder.Services.AddGrpc();
        builder.Services.AddSingleton(catalogue);

        var app = builder.Build();
        app.MapGrpcService<ApplicationStateApi>();
        app.MapGrpcService<PackagesApi>();
        app.MapGrpcService<PathApi>();
        app.MapGrpcService<SelectionApi>();
        app.MapGrpcService<ImportApi>();
        app.MapGet("/api/v1/package/{**path}", (string path) =>
        {
            var file = Path.Combine(catalogue.FileRoot, path);
            return System.IO.File.Exists(file) ? Results.Bytes(System.IO.File.ReadAllBytes(file)) : Results.NotFound();
        });

        await app.StartAsync();
        return new CosmosService(app, catalogue);
    }

    public async ValueTask DisposeAsync()
    {
        await _app.StopAsync();
        await _app.DisposeAsync();
    }

    private static X509Certificate2 CreateCertificate()
    {
        using var key = ECDsa.Create(ECCurve.NamedCurves.nistP256);
        var request = new CertificateRequest("CN=127.0.0.1", key, HashAlgorithmName.SHA256);
        var names = new SubjectAlternativeNameBuilder();
        names.AddIpAddress(IPAddress.Loopback);
        request.CertificateExtensions.Add(names.Build());
        using var certificate = request.CreateSelfSigned(DateTimeOffset.UtcNow.AddDays(-1), DateTimeOffset.UtcNow.AddYears(1));
        return X509CertificateLoader.LoadPkcs12(certificate.Export(X509ContentType.Pfx), null);
    }
}
