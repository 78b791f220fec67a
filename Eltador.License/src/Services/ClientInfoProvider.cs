/*
 * Gathers a ClientInfo snapshot holding the product version, the host CAD platform and version,
 * CPU and GPU names, and a Base64 machine fingerprint. The snapshot is built on the first
 * GetClientInfo call and kept in a field. Later calls return that same object and do not query
 * hardware or the CAD environment again.
 */
using Eltador.Cad;
using Eltador.SystemInformation;

namespace Eltador.License.Services;

internal sealed class ClientInfoProvider : IClientInfoProvider
{
    private readonly Lazy<ICadEnvironment> _cadEnvironment = null!;
    private readonly ISystemInformationProvider _systemInformationProvider = null!;
    private readonly IFingerprintProvider _fingerprintProvider = null!;
    private readonly IProductVersionReader _versionReader = null!;

    private ClientInfo? _clientInfo;

    public ClientInfoProvider
    (
        Lazy<ICadEnvironment> cadEnvironment,
        ISystemInformationProvider systemInformationProvider,
        IFingerprintProvider fingerprintProvider,
        IProductVersionReader versionReader
    )
    {
        _cadEnvironment = cadEnvironment;
        _systemInformationProvider = systemInformationProvider;
        _fingerprintProvider = fingerprintProvider;
        _versionReader = versionReader;
    }

    /// <summary>
    /// Null-coalescing assignment runs CreateClientInfo only while the cached field is still empty.
    /// </summary>
    public ClientInfo GetClientInfo() => _clientInfo ??= CreateClientInfo();

    private ClientInfo CreateClientInfo()
    {
        var cpus = _systemInformationProvider.GetProcessors().Select(static cpu => cpu.Name);
        var gpus = _systemInformationProvider.GetVideoControllers().Select(static gpu => gpu.Description);

        // Dev builds report "0.0.0". Otherwise ToString(3) keeps major.minor.build, so 2.1.5.1234
        // becomes "2.1.5". HardwareList joins CPU names, then GPU descriptions, with ';'.
        return new()
        {
            ProductVersion = _versionReader.IsDevBuild ? "0.0.0" : _versionReader.ProductVersion.ToString(3),
            HostPlatform = _cadEnvironment.Value.HostCad.ToString(),
            HostVersion = _cadEnvironment.Value.CadVersionInformation.ToInformationalString(),
            HardwareList = string.Join(";", cpus.Concat(gpus)),
            MachineFingerprint = Convert.ToBase64String(_fingerprintProvider.GetFingerprint())
        };
    }
}
