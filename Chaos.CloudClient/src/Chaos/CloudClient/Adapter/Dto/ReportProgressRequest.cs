/*
 * Request reporting a progress value with an optional message, empty by default.
 */
namespace Chaos.CloudClient.Adapter.Dto;

public record ReportProgressRequest(int Progress, string Message = "");
