/*
 * Camera position and rotation of a panorama, serialized with short lowercase JSON names such as x
 * and yaw.
 */
using Newtonsoft.Json;

namespace Chaos.CloudCollaboration.Adapter.Dto;

public class PanoramaCamera
{
    [JsonProperty("x")]
    public float X { get; init; }

    [JsonProperty("y")]
    public float Y { get; init; }

    [JsonProperty("z")]
    public float Z { get; init; }

    [JsonProperty("roll")]
    public float Roll { get;init; }

    [JsonProperty("pitch")]
    public float Pitch { get; init; }

    [JsonProperty("yaw")]
    public float Yaw { get; init; }
}
