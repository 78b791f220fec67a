namespace Eltador;

/// <summary>
/// How many bytes of a transfer have gone, of how many.
/// </summary>
public readonly record struct ByteCountProgress(long BytesTransferred, long TotalBytes);
