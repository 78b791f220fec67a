/*
 * Fields shared by panorama requests and responses, with a JSON name set on each property. The
 * compiler requires the required members to be set in any object initializer. Width and Height are
 * nullable, and IsStereo defaults to false.
 */
using Newtonsoft.Json;

namespace Chaos.CloudCollaboration.Adapter.Dto;

public class PanoramaMetadata
{
    [JsonProperty("guid")]
    public required Guid PanoramaGuid { get; init; }

    [JsonProperty("title")]
    public required string Title { get; init; }

    [JsonProperty("projectName")]
    public required string ProjectName { get; init; }

    [JsonProperty("width")]
    public int? Width { get; init; }

    [JsonProperty("height")]
    public int? Height { get; init; }

    [JsonProperty("camera")]
    public required PanoramaCamera Camera { get; init; }

    [JsonProperty("createdAt")]
    public required DateTime CreatedAt { get; init; }

    [JsonProperty("licenseId")]
    public required string LicenseId { get; init; }

    /// <summary>
    /// The C# name differs from the JSON name userUuid.
    /// </summary>
    [JsonProperty("userUuid")]
    public required string UserId { get; init; }

    [JsonProperty("isStereo")]
    public bool IsStereo { get; init; }
}
