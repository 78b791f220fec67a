namespace Eltador.FileSystem.Core;

/// <summary>
/// Raises events for changes in one directory once activated.
/// </summary>
public interface IFileSystemWatcher : IDisposable
{
    event FileSystemEventHandler? Created;
    event FileSystemEventHandler? Changed;
    event FileSystemEventHandler? Deleted;

    void Activate();

    void Deactivate();
}
