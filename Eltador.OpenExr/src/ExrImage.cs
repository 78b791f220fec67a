using System.IO;

namespace Eltador.OpenExr;

/// <summary>
/// Represents an OpenEXR image made of one or more parts.
/// </summary>
public class ExrImage
{
    /// <summary>
    /// Gets the parts of the image.
    /// </summary>
    public ExrPartCollection Parts { get; } = new ExrPartCollection();

    /// <summary>
    /// Reads an image from a file.
    /// </summary>
    /// <param name="fileName">The file to read.</param>
    /// <returns>The image.</returns>
    /// <exception cref="ExrException">The file cannot be read.</exception>
    public static ExrImage Load(string fileName)
    {
        var image = new ExrImage();
        using (var reader = new ExrFileReader(fileName))
        {
            reader.Read(image);
        }
        return image;
    }

    /// <summary>
    /// Reads an image from a stream.
    /// </summary>
    /// <param name="stream">The stream to read.</param>
    /// <returns>The image.</returns>
    /// <exception cref="ExrException">The stream does not hold a readable image.</exception>
    public static ExrImage Load(Stream stream)
    {
        var image = new ExrImage();
        using (var reader = new ExrStreamReader(stream))
        {
            reader.Read(image);
        }
        return image;
    }

    /// <summary>
    /// Writes the image to a file.
    /// </summary>
    /// <param name="fileName">The file to write.</param>
    public void Save(string fileName)
    {
        using (var writer = new ExrFileWriter(fileName))
        {
            writer.Write(this);
        }
    }

    /// <summary>
    /// Writes the image to a stream.
    /// </summary>
    /// <param name="stream">The stream to write.</param>
    public void Save(Stream stream)
    {
        using (var writer = new ExrStreamWriter(stream))
        {
            writer.Write(this);
        }
    }
}
