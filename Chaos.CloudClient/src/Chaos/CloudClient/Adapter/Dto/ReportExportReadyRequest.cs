/*
 * Request reporting that an export has finished at the given output path.
 */
namespace Chaos.CloudClient.Adapter.Dto;

public record ReportExportReadyRequest(string OutputPath);
