namespace Eltador.Tests;

/// <summary>
/// A scene-data file in the temporary folder, deleted on dispose.
/// </summary>
internal sealed class SceneFile : IDisposable
{
    public SceneFile(string json)
    {
        Path = System.IO.Path.Combine(System.IO.Path.GetTempPath(), $"eltador-scene-{Guid.NewGuid():N}.json");
        File.WriteAllText(Path, json);
    }

    public string Path { get; }

    /// <summary>
    /// The shipped full scene data with its own version number replaced.
    /// </summary>
    public static string WithVersion(int version)
    {
        var json = Settings.Tests.NativeJsonConverterTests.FullSceneDataJson;
        var at = json.IndexOf("\"Version\": 3", StringComparison.Ordinal);
        return json[..at] + $"\"Version\": {version}" + json[(at + "\"Version\": 3".Length)..];
    }

    public void Dispose() => File.Delete(Path);
}
