/*
 * Answer to an upload request, holding the new guid and the URL to post the image to.
 */
using Newtonsoft.Json;

namespace Chaos.CloudCollaboration.Adapter.Dto;

public class PanoramaUploadResponse
{
    [JsonProperty("guid")]
    public required Guid Guid { get; init; }

    [JsonProperty("imageUploadUrl")]
    public required string ImageUploadUrl { get; init; }
}
