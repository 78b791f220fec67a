/*
 * Holds the path of the last rendered document and raises FilePathChanged whenever a different
 * path is set.
 */
namespace Eltador.Integration;

/// <summary>
/// The file of the document rendered last; the renderer sets it.
/// </summary>
public interface ILastRenderedDocumentProvider
{
    string? FilePath { get; }

    event EventHandler<FilePathChangedEventArgs> FilePathChanged;
}

public sealed class LastRenderedDocumentProvider : ILastRenderedDocumentProvider
{
    private string? _filePath;

    public event EventHandler<FilePathChangedEventArgs>? FilePathChanged;

    public string? FilePath
    {
        get => _filePath;
        set
        {
            // Setting the same path raises no event. The comparison is ordinal, so a change of
            // case alone counts as a change.
            if (_filePath == value)
                return;
            _filePath = value;
            FilePathChanged?.Invoke(this, new FilePathChangedEventArgs(value));
        }
    }
}

public sealed class FilePathChangedEventArgs(string? filePath) : EventArgs
{
    public string? FilePath { get; } = filePath;
}
