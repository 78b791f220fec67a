/*
 * Maps the file-system abstraction directly onto System.IO's File and Directory calls. Watchers
 * wrap a FileSystemWatcher, and events reach subscribers only between Activate and Deactivate.
 */
using Eltador.FileSystem.Core;

namespace Eltador.FileSystem;

/// <summary>
/// The machine's own file system.
/// </summary>
public sealed class NativeFileSystemProvider : IFileSystemProvider
{
    /// <summary>
    /// True for an existing file or directory.
    /// </summary>
    public bool Exists(string path) => File.Exists(path) || Directory.Exists(path);

    public string ReadAllText(string path) => File.ReadAllText(path);

    public void WriteAllText(string path, string contents) => File.WriteAllText(path, contents);

    public Stream OpenRead(string path) => File.OpenRead(path);

    public void CreateDirectory(string path) => Directory.CreateDirectory(path);

    /// <summary>
    /// A missing directory is ignored. An existing one is removed together with everything inside
    /// it.
    /// </summary>
    public void DeleteDirectoryIfExists(string path)
    {
        if (Directory.Exists(path))
            Directory.Delete(path, recursive: true);
    }

    public IFileSystemWatcher CreateFileSystemWatcher(string directory, string filter) => new NativeFileSystemWatcher(directory, filter);

    private sealed class NativeFileSystemWatcher : IFileSystemWatcher
    {
        private readonly FileSystemWatcher _watcher;

        public NativeFileSystemWatcher(string directory, string filter)
        {
            _watcher = new FileSystemWatcher(directory, filter);
            // Each event is re-raised with the wrapper as sender, so handlers never see the inner
            // watcher.
            _watcher.Created += (sender, e) => Created?.Invoke(this, e);
            _watcher.Changed += (sender, e) => Changed?.Invoke(this, e);
            _watcher.Deleted += (sender, e) => Deleted?.Invoke(this, e);
        }

        public event FileSystemEventHandler? Created;
        public event FileSystemEventHandler? Changed;
        public event FileSystemEventHandler? Deleted;

        /// <summary>
        /// A new FileSystemWatcher raises no events, so nothing arrives until this is called.
        /// </summary>
        public void Activate() => _watcher.EnableRaisingEvents = true;

        public void Deactivate() => _watcher.EnableRaisingEvents = false;

        /// <summary>
        /// Disposing stops the inner watcher. Subscribers of the wrapper hear nothing further.
        /// </summary>
        public void Dispose() => _watcher.Dispose();
    }
}
