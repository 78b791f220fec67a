namespace Eltador;

public static class StreamReadExtensions
{
    /// <summary>
    /// Reads the stream from its position to its end.
    /// </summary>
    public static byte[] ReadToEnd(this Stream stream)
    {
        using var buffer = new MemoryStream();
        stream.CopyTo(buffer);
        return buffer.ToArray();
    }
}
