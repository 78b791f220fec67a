namespace Eltador.License.Services;

/// <summary>
/// Provides access to the Eltador.License assembly version number.
/// </summary>
public interface IProductVersionReader
{
    /// <summary>
    /// Gets the version number.
    /// </summary>
    Version ProductVersion { get; }

    /// <summary>
    /// Gets whether this is a development or release build.
    /// </summary>
    bool IsDevBuild { get; }
}
