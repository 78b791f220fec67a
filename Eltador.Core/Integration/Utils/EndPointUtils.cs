using System.Net;

namespace Eltador.Integration.Utils;

public static class EndPointUtils
{
    /// <summary>
    /// The host's address and port; null without a host. A scheme in the host is dropped.
    /// </summary>
    public static EndPoint? GetEndpoint(string? host, int port)
    {
        var url = GetUrl(host, port);
        if (url is null)
            return null;
        return IPAddress.TryParse(url.Host, out var address) ? new IPEndPoint(address, url.Port) : new DnsEndPoint(url.Host, url.Port);
    }

    /// <summary>
    /// The host as a URL with the port; a scheme written in the host (e.g. https://) is kept, else http. Null without a host.
    /// </summary>
    public static Uri? GetUrl(string? host, int port)
    {
        if (string.IsNullOrWhiteSpace(host))
            return null;
        var url = host.Contains("://") ? new Uri(host) : new Uri($"http://{host}");
        return new UriBuilder(url) { Port = port }.Uri;
    }
}
