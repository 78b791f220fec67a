/*
 * Opens a scene file through the file-system abstraction and deserializes it into SceneData. The
 * converter-equipped options are built once per instance. Deserialization goes through the
 * JsonContext metadata.
 */
using System.Text.Json;
using System.Text.Json.Serialization;
using Eltador.FileSystem;
using Eltador.EltadorSettings;

namespace Eltador.Settings;

public sealed class SceneDataImporter
{
    private readonly IFileSystemProvider _fileSystem;
    private readonly SettingsSerializer _settingsSerializer;
    private readonly JsonSerializerOptions _jsonSerializerOptions;

    public SceneDataImporter(IFileSystemProvider fileSystemProvider,
                             SettingsSerializer settingsSerializer)
    {
        _fileSystem = fileSystemProvider;
        _settingsSerializer = settingsSerializer;
        _jsonSerializerOptions = new JsonSerializerOptions
        {
            Converters =
            {
                new SettingsJsonConverter(_settingsSerializer),
                new SceneDataJsonConverter()
            },
            WriteIndented = true
        };
    }

    public async Task<SceneData> ImportSceneDataAsync(string fileName)
    {
        // The using-declared stream stays open until the awaited deserialization finishes.
        using var jsonStream = _fileSystem.OpenRead(fileName);

        // A JSON literal null yields a null result here, which LoadSceneDataAsync turns into an
        // exception.
        return await JsonSerializer.DeserializeAsync(jsonStream, JsonContext.Default.SceneData);
    }
}
