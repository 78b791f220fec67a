using System;
using System.Runtime.InteropServices;

namespace Eltador.OpenExr;

internal static unsafe class ExrConvert
{
    public static string ToString(in ExrAttributeString value)
    {
        return Marshal.PtrToStringUTF8((IntPtr)value.Str, value.Length);
    }

    /// <summary>
    /// Reads a NUL-terminated UTF-8 string; a null pointer gives an empty string.
    /// </summary>
    public static string ToString(void* value)
    {
        return Marshal.PtrToStringUTF8((IntPtr)value) ?? string.Empty;
    }

    public static byte[] ToArray(void* data, int length)
    {
        return new ReadOnlySpan<byte>(data, length).ToArray();
    }
}
