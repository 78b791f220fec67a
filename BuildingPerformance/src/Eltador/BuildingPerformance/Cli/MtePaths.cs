/*
 * Resolves where the CLI executable, its bundled data and weather files, and the per-project
 * database and results files are located. The executable and data are relative to the application
 * base directory.
 */
using static System.IO.Path;

namespace Eltador.BuildingPerformance.Cli;

public static class MtePaths
{
	public static readonly string CliWorkingDir = AppContext.BaseDirectory;

	public static readonly string CliFileName =
		Combine(CliWorkingDir, OperatingSystem.IsWindows() ? "BuildingPerformance.exe" : "BuildingPerformance");

	public static readonly string DataDirectory = Combine(CliWorkingDir, "mte_data");

	public static readonly string WeatherDirectory = Combine(DataDirectory, "weather");

	public static readonly string TempDirectory =
		Combine(Eltador.FileSystem.TempPath.GetTempPath(), "mte");

	public static (string ProjectDirectory, bool IsExported) GetProjectDirectory(Guid guid)
	{
		var exportDirectory = GetExportDirectory();
		// Comparing references works because GetExportDirectory returns the TempDirectory instance
		// itself on fallback. A variable that holds the same text as TempDirectory still counts as
		// exported.
		var isExported = !object.ReferenceEquals(exportDirectory, TempDirectory);
		return (Combine(exportDirectory, guid.ToString("N")), isExported);
	}

    public static string GetProjectPath(string projectDirectory) => Combine(projectDirectory, "mte.db");

    public static string GetResultPath(string projectDirectory) => Combine(projectDirectory, "apache", "results.h5");

    public static string GetExportDirectory()
    {
	    try
	    {
		    // Reads the user-scope variable. If the variable is missing, or reading it fails, the
		    // temp directory is used.
		    return Environment.GetEnvironmentVariable("ELTADOR_MTE_DB_EXPORT_DIR", EnvironmentVariableTarget.User) ?? TempDirectory;
	    }
	    catch
	    {
		    return TempDirectory;
	    }
    }
}
