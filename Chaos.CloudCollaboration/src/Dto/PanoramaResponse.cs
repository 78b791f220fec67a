/*
 * The server's description of a stored panorama: the shared metadata plus links, state flags and
 * view statistics. IsTrial, ViewCount and LastView are nullable, and LastView stays a string
 * rather than a parsed date.
 */
using Newtonsoft.Json;

namespace Chaos.CloudCollaboration.Adapter.Dto;

public class PanoramaResponse : PanoramaMetadata
{
    /// <summary>
    /// Alias for PanoramaGuid; JsonIgnore keeps it out of the JSON, so the guid is written only
    /// once.
    /// </summary>
    [JsonIgnore]
    public Guid AccountViewGuid => PanoramaGuid;

    [JsonProperty("legacyGuid")]
    public Guid LegacyPanoramaGuid { get; init; }

    [JsonProperty("viewLink")]
    public required string ViewLink { get; init; }

    [JsonProperty("imageDownloadUrl")]
    public required string ImageDownloadUrl { get; init; }

    [JsonProperty("thumbnailDownloadUrl")]
    public required string ThumbnailDownloadUrl { get; init; }

    [JsonProperty("isDeleted")]
    public bool IsDeleted { get; init; }

    [JsonProperty("isProcessing")]
    public bool IsProcessing { get; init; }

    [JsonProperty("isTrial")]
    public bool? IsTrial { get; init; }

    [JsonProperty("viewCount")]
    public int? ViewCount { get; init; }

    [JsonProperty("lastView")]
    public string? LastView { get; init; }
}
