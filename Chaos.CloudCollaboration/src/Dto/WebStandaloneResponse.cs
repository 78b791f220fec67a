/*
 * Describes one web standalone returned by the list call. Several JSON names differ from the
 * property names: teamUuid maps to ProjectUuid, teamName maps to ProjectName, and
 * webstandaloneUuid maps to Uuid. Because JsonProperty fixes the wire names, renaming a property
 * leaves the JSON format unchanged.
 */
using Newtonsoft.Json;

namespace Chaos.CloudCollaboration.Adapter.Dto;

public class WebStandaloneResponse
{
    [JsonProperty("teamUuid")]
    public required string ProjectUuid { get; init; }

    [JsonProperty("folderUuid")]
    public required string FolderUuid { get; init; }

    [JsonProperty("webstandaloneUuid")]
    public required string Uuid { get; init; }

    [JsonProperty("viewLink")]
    public required string ViewLink { get; init; }

    [JsonProperty("guid")]
    public required Guid Guid { get; init; }

    [JsonProperty("url")]
    public required string Url { get; init; }

    [JsonProperty("title")]
    public required string Title { get; init; }

    [JsonProperty("teamName")]
    public required string ProjectName { get; init; }

    [JsonProperty("folderName")]
    public required string FolderName { get; init; }

    [JsonProperty("userUuid")]
    public required string UserUuid { get; init; }

    [JsonProperty("createdAt")]
    public required DateTime CreatedAt { get; init; }
}
