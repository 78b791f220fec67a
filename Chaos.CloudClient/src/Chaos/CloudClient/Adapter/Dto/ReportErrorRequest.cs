/*
 * Request reporting an error message, with severity defaulting to Error.
 */
namespace Chaos.CloudClient.Adapter.Dto;

public record ReportErrorRequest(string Message, SceneErrorSeverity Severity = SceneErrorSeverity.Error);
