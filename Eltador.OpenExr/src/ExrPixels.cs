using System;
using System.Runtime.InteropServices;

namespace Eltador.OpenExr;

/// <summary>
/// Represents a collection of immutable pixels.
/// </summary>
public class ExrPixels
{
    /// <summary>
    /// The empty collection of pixels.
    /// </summary>
    public static readonly ExrPixels Empty = new ExrPixels();
    /// <summary>
    /// Raw byte storage; typed views reinterpret these bytes without copying.
    /// </summary>
    private readonly byte[] _buffer;

    private ExrPixels()
        : this(Array.Empty<byte>())
    {
    }

    /// <summary>
    /// Keeps the given array rather than copying it, so later writes to the caller's array show
    /// through.
    /// </summary>
    private ExrPixels(byte[] buffer)
    {
        _buffer = buffer;
    }

    internal byte[] Bytes
    {
        get { return _buffer; }
    }

    /// <summary>
    /// Creates a buffer with a specified length.
    /// </summary>
    /// <param name="length">The length of the buffer.</param>
    /// <returns>The buffer of pixels.</returns>
    public static ExrPixels Create(int length)
    {
        return new ExrPixels(new byte[length]);
    }

    /// <summary>
    /// Creates a buffer with a specified length.
    /// </summary>
    /// <typeparam name="TValue">The type of value.</typeparam>
    /// <param name="length">The length of the buffer.</param>
    /// <returns>The buffer of pixels.</returns>
    /// <exception cref="ArgumentException">length is less than 0.</exception>
    public static ExrPixels Create<TValue>(int length) where TValue : struct
    {
        // Length counts elements, not bytes; for example 10 floats allocate 40 bytes. A large
        // count can overflow the multiplication, since it is unchecked.
        return new ExrPixels(new byte[SizeOf<TValue>(length)]);
    }

    /// <summary>
    /// Creates a buffer by copying existing pixels.
    /// </summary>
    /// <param name="values">The buffer to copy.</param>
    /// <returns>The buffer of pixels.</returns>
    /// <exception cref="ArgumentNullException">value is <c>null</c>.</exception>
    public static ExrPixels Create(byte[] values)
    {
        // The array is copied, so later writes to the caller's array do not change the pixels.
        if (values == null)
        {
            throw new ArgumentNullException(nameof(values));
        }

        return new ExrPixels((byte[])values.Clone());
    }

    /// <summary>
    /// Creates a buffer by copying existing pixels.
    /// </summary>
    /// <typeparam name="TValue">The type of value.</typeparam>
    /// <param name="values">The buffer to copy.</param>
    /// <returns>The buffer of pixels.</returns>
    /// <exception cref="ArgumentNullException">value is <c>null</c>.</exception>
    public static ExrPixels Create<TValue>(TValue[] values) where TValue : struct
    {
        // A null array gives an empty span, so this yields an empty buffer rather than throwing.
        return Create<TValue>(values.AsSpan());
    }

    /// <summary>
    /// Creates a buffer by copying existing pixels.
    /// </summary>
    /// <typeparam name="TValue">The type of value.</typeparam>
    /// <param name="values">The buffer to copy.</param>
    /// <returns>The buffer of pixels.</returns>
    /// <exception cref="ArgumentNullException">value is <c>null</c>.</exception>
    public static ExrPixels Create<TValue>(Span<TValue> values) where TValue : struct
    {
        ExrPixels buffer = ExrPixels.Create<TValue>(values.Length);
        Span<TValue> destination = buffer.AsSpan<TValue>();

        values.CopyTo(destination);

        return buffer;
    }

    /// <summary>
    /// Gets the length of the buffer.
    /// </summary>
    /// <typeparam name="TValue">The type of value.</typeparam>
    /// <returns>The length of the buffer.</returns>
    public int GetLength<TValue>() where TValue : struct
    {
        // Integer division drops trailing bytes; a 10-byte buffer read as floats reports a length
        // of 2.
        return GetLength<TValue>(_buffer.Length);
    }

    /// <summary>
    /// Casts the buffer to a span of bytes.
    /// </summary>
    /// <returns>The buffer span.</returns>
    public Span<byte> AsSpan()
    {
        return new Span<byte>(_buffer);
    }

    /// <summary>
    /// Casts the buffer to a span.
    /// </summary>
    /// <typeparam name="TValue">The type of value.</typeparam>
    /// <returns>The buffer span.</returns>
    /// <exception cref="ArgumentException">type is not sequential or explicit, type contains non-blittable objects.</exception>
    public Span<TValue> AsSpan<TValue>() where TValue : struct
    {
        // The span shares memory with the buffer, so writes through it change the pixels.
        return MemoryMarshal.Cast<byte, TValue>(new Span<byte>(_buffer));
    }

    /// <summary>
    /// Copies the pixels to a new array.
    /// </summary>
    /// <typeparam name="TValue">The type of value.</typeparam>
    /// <returns>The buffer copy.</returns>
    /// <exception cref="ArgumentException">type is not sequential or explicit, type contains non-blittable objects.</exception>
    public TValue[] ToArray<TValue>() where TValue : struct
    {
        return AsSpan<TValue>().ToArray();
    }

    private static int GetLength<TValue>(int size) where TValue : struct
    {
        // Marshal.SizeOf is the marshalled size, which can differ from the in-memory size for some
        // structs.
        return size / Marshal.SizeOf<TValue>();
    }

    private static int SizeOf<TValue>(int length) where TValue : struct
    {
        return length * Marshal.SizeOf<TValue>();
    }
}
