namespace Eltador.FileSystem;

public static class TempPath
{
    /// <summary>
    /// The application's own folder under the user's temporary folder, created if missing.
    /// </summary>
    public static string GetTempPath() => Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "Eltador")).FullName;
}
