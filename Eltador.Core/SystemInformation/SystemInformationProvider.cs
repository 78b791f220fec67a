namespace Eltador.SystemInformation;

/// <summary>
/// Reads the hardware from the Linux kernel: one processor per physical package from /proc/cpuinfo, one video
/// controller per display card from /sys/class/drm (described by its driver and PCI ids). Elsewhere the lists are empty.
/// </summary>
public sealed class SystemInformationProvider : ISystemInformationProvider
{
    private const string CpuInfoPath = "/proc/cpuinfo";
    private const string DrmPath = "/sys/class/drm";

    public IReadOnlyList<Processor> GetProcessors()
    {
        if (!File.Exists(CpuInfoPath))
            return [];

        // Blocks are separated by empty lines, one per logical processor; the physical id tells the packages apart.
        var packages = new Dictionary<string, string>();
        foreach (var block in File.ReadAllText(CpuInfoPath).Split("\n\n", StringSplitOptions.RemoveEmptyEntries))
        {
            var fields = block.Split('\n')
                .Select(static line => line.Split(':', 2))
                .Where(static pair => pair.Length == 2)
                .GroupBy(static pair => pair[0].Trim())
                .ToDictionary(static g => g.Key, static g => g.First()[1].Trim());
            if (fields.TryGetValue("model name", out var name))
                packages.TryAdd(fields.GetValueOrDefault("physical id", "0"), name);
        }
        return packages.Values.Select(static name => new Processor(name)).ToList();
    }

    public IReadOnlyList<VideoController> GetVideoControllers()
    {
        if (!Directory.Exists(DrmPath))
            return [];

        var controllers = new List<VideoController>();
        foreach (var card in Directory.GetDirectories(DrmPath, "card*").Order())
        {
            var device = Path.Combine(card, "device");
            // Connectors (card0-HDMI-A-1) share the card's device; only the cards themselves are counted.
            if (Path.GetFileName(card).Contains('-') || !Directory.Exists(device))
                continue;
            var driver = new DirectoryInfo(Path.Combine(device, "driver")).ResolveLinkTarget(false)?.Name ?? "unknown";
            controllers.Add(new VideoController($"{driver} ({ReadId(device, "vendor")}:{ReadId(device, "device")})"));
        }
        return controllers;
    }

    private static string ReadId(string device, string name)
    {
        var path = Path.Combine(device, name);
        return File.Exists(path) ? File.ReadAllText(path).Trim().Replace("0x", "") : "";
    }
}
