using System.Runtime.Versioning;
using System.Security.Cryptography;
using System.Text;

namespace Eltador.License.Services;

[SupportedOSPlatform("linux")]
internal class FingerprintProviderLinux : IFingerprintProvider
{
    /// <summary>
    /// systemd's machine id, with the D-Bus copy as the fallback on systems without it.
    /// </summary>
    private static readonly string[] MachineIdPaths = ["/etc/machine-id", "/var/lib/dbus/machine-id"];

    /// <summary>
    /// The fingerprint is the SHA-256 of the machine id, so it is always 32 bytes. Without a machine id the hash of
    /// an empty string is used.
    /// </summary>
    public byte[] GetFingerprint() => Hash(GetMachineId());

    private static string GetMachineId()
    {
        var path = MachineIdPaths.FirstOrDefault(File.Exists);

        return path is null ? string.Empty : File.ReadAllText(path).Trim();
    }

    private static byte[] Hash(string str) => SHA256.HashData(Encoding.UTF8.GetBytes(str));
}
