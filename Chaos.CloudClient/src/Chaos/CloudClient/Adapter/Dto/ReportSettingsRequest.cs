/*
 * Request reporting settings by name, with an optional destination that defaults to null.
 */
namespace Chaos.CloudClient.Adapter.Dto;

public record ReportSettingsRequest(string Name, string? Destination = null);
