/*
 * Immutable set of four 64-bit usage counters, all set by the single constructor. A default
 * instance has every counter at zero.
 */
namespace Eltador.License.Services;

/// <summary>
/// Usage statistics of a license instance.
/// </summary>
public readonly struct StatisticsInfo
{
    public readonly ulong CommunicationCount;
    public readonly ulong SessionInitCount;
    public readonly ulong LicenseRequestCount;
    public readonly ulong StructureRequestCount;

    public StatisticsInfo(
        ulong communicationCount,
        ulong sessionInitCount,
        ulong licenseRequestCount,
        ulong structureRequestCount
    )
    {
        CommunicationCount = communicationCount;
        SessionInitCount = sessionInitCount;
        LicenseRequestCount = licenseRequestCount;
        StructureRequestCount = structureRequestCount;
    }
}
