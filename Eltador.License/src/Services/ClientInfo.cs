/*
 * Immutable set of strings describing the client: product version, host platform and version,
 * hardware list and machine fingerprint.
 */
namespace Eltador.License.Services;

public readonly struct ClientInfo
{
    public string ProductVersion { get; init; }
    public string HostPlatform { get; init; }
    public string HostVersion { get; init; }
    public string HardwareList { get; init; }
    public string MachineFingerprint { get; init; }
}
