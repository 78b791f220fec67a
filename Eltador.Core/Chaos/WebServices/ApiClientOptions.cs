using System.Text.Json;
using System.Text.Json.Serialization;

namespace Chaos.WebServices;

/// <summary>
/// How an <see cref="ApiClient"/> writes and reads JSON: snake_case names, enums by name.
/// </summary>
public class ApiClientOptions
{
    public JsonSerializerOptions SerializerOptions { get; } = new()
    {
        PropertyNamingPolicy = JsonNamingPolicy.SnakeCaseLower,
        Converters = { new JsonStringEnumConverter() }
    };
}
