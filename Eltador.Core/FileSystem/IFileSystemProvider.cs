using Eltador.FileSystem.Core;

namespace Eltador.FileSystem;

/// <summary>
/// The file system as the parts see it, so that a host can put its own behind it.
/// </summary>
public interface IFileSystemProvider
{
    bool Exists(string path);

    string ReadAllText(string path);

    void WriteAllText(string path, string contents);

    Stream OpenRead(string path);

    void CreateDirectory(string path);

    void DeleteDirectoryIfExists(string path);

    IFileSystemWatcher CreateFileSystemWatcher(string directory, string filter);
}
