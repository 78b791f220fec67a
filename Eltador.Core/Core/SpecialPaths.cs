namespace Eltador.Core;

public static class SpecialPaths
{
    /// <summary>
    /// The application's log folder under the user's local application data.
    /// </summary>
    public static string LogsDirectory => Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData, Environment.SpecialFolderOption.Create), "Eltador", "Logs");
}
