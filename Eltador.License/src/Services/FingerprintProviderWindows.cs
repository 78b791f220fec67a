/*
 * Builds a 32-byte Windows machine fingerprint from three sources: the Win32_ComputerSystemProduct
 * UUID read via WMI, the Cryptography MachineGuid registry value, and a SHA-256 hash of the host
 * name. The two GUIDs are concatenated and XORed byte by byte with the hash. Missing or unparsable
 * GUIDs fall back to Guid.Empty, and a host name lookup that throws InvalidOperationException
 * falls back to an empty string.
 */
using System.Management;
using System.Runtime.Versioning;
using System.Security.Cryptography;
using System.Text;

using Eltador.Registry;

namespace Eltador.License.Services;

[SupportedOSPlatform("windows")]
internal class FingerprintProviderWindows : IFingerprintProvider
{
    private readonly IRegistryProvider _registryProvider;
    private readonly ISystemInfoProvider _systemInfoProvider;
    private readonly ILogger _logger;

    public FingerprintProviderWindows
    (
        IRegistryProvider registryProvider,
        ISystemInfoProvider systemInfoProvider,
        ILogger logger
    )
    {
        _registryProvider = registryProvider;
        _systemInfoProvider = systemInfoProvider;
        _logger = logger;
    }

    public byte[] GetFingerprint()
    {
        var hostnameHash = Hash(GetHostname());
        var systemUuidBytes = GetSystemUuid().ToByteArray();
        var machineGuidBytes = GetMachineGuid().ToByteArray();

        // The 16 + 16 GUID bytes line up with the 32-byte hash, so Zip XORs all 32. If both GUIDs
        // are empty, the result equals the host name hash.
        return Xor(systemUuidBytes.Concat(machineGuidBytes), hostnameHash);
    }

    /// <summary>
    /// Zip stops at the shorter input, so the result is as long as the shorter of the two
    /// sequences.
    /// </summary>
    public static byte[] Xor(IEnumerable<byte> bytesA, IEnumerable<byte> bytesB)
        => bytesA.Zip(bytesB, (a, b) => (byte)(a ^ b)).ToArray();

    private string GetHostname()
    {
        try
        {
            return _systemInfoProvider.MachineName;
        }
        catch (InvalidOperationException)
        {
            _logger.LogWarning("Hostname not found");

            // An empty host name is still hashed, so the fingerprint keeps its 32 bytes.
            return string.Empty;
        }
    }

    private Guid GetSystemUuid()
    {
        var searcher = new ManagementObjectSearcher("root\\CIMV2", "SELECT * FROM Win32_ComputerSystemProduct");
        ManagementBaseObject? obj;

        try
        {
            obj = searcher.Get().OfType<ManagementBaseObject>().FirstOrDefault();
        }
        catch (ManagementException e)
        {
            _logger.LogException(e);

            return Guid.Empty;
        }

        if (obj is not null)
        {
            if (Guid.TryParse((string)obj.Properties["UUID"].Value, out var guid))
                return guid;
        }

        return Guid.Empty;
    }

    private Guid GetMachineGuid()
    {
        // A missing key, or a value that is not a string or does not parse, yields Guid.Empty.
        if (_registryProvider.GetLocalMachine().TryOpenSubKey(@"SOFTWARE\Microsoft\Cryptography", out var key))
        {
            if (Guid.TryParse(key.GetValue("MachineGuid") as string, out var guid))
                return guid;
        }

        return Guid.Empty;
    }

    private static byte[] Hash(string str) => SHA256.HashData(Encoding.UTF8.GetBytes(str));
}
