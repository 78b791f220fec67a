/*
 * Fingerprints a Mac by SHA-256 hashing the UTF-8 bytes of the IOPlatformUUID property, which is
 * read from the root of the IOKit registry, giving 32 bytes.
 */
using System.Runtime.Versioning;
using System.Security.Cryptography;
using System.Text;

using Eltador.MacInterop;

using static Eltador.MacInterop.IOKit;

using CFString = Eltador.MacInterop.CoreFoundation.String;

namespace Eltador.License.Services;

[SupportedOSPlatform("macos")]
internal class FingerprintProviderMac : IFingerprintProvider
{
    public byte[] GetFingerprint() => Hash(GetMachineGuid());

    private static string GetMachineGuid()
    {
        // The root service entry of the IOKit registry carries the platform UUID property.
        var registryEntry = RegistryEntryFromPath(IOKit.MainPort, "IOService:/");
        var platformUuid = (CFString)"IOPlatformUUID";

        return (string)RegistryEntryCreateCFProperty(registryEntry, platformUuid, 0, 0u);
    }

    private static byte[] Hash(string str) => SHA256.HashData(Encoding.UTF8.GetBytes(str));
}
