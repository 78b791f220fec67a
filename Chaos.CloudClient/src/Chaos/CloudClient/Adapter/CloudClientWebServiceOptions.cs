/*
 * Shared settings for the cloud client: snake-case JSON options, a one-second gRPC timeout and a
 * config path chosen by operating system.
 */
using System.Text.Json;

namespace Chaos.CloudClient.Adapter;

public static class CloudClientWebServiceOptions
{
    public static JsonSerializerOptions CliSerializerOptions { get; } = new(JsonSerializerOptions.Default) { PropertyNamingPolicy = JsonNamingPolicy.SnakeCaseLower };

    public static TimeSpan GrpcTimeout { get; } = TimeSpan.FromSeconds(1);

    /// <summary>
    /// Windows uses the roaming AppData folder; other systems use a hidden .Chaos folder in the
    /// user profile.
    /// </summary>
    public static string ConfigPath { get; } =
        OperatingSystem.IsWindows() ? Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "Chaos", "Cloud", "client", "vcloud.json")
            : Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), ".Chaos", "Cloud", "client", "vcloud.json");
}
