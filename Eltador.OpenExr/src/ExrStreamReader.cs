/*
 * Lets the native reader take its bytes from a managed Stream. The stream is wrapped in a
 * NativeStream, which goes to the native context as user data together with a static read
 * callback.
 */
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Eltador.OpenExr;

internal unsafe class ExrStreamReader : ExrReader
{
    private NativeStream? _nativeStream;

    /// <summary>
    /// Copies the managed stream into a native stream, which the native read callback then reads.
    /// </summary>
    public ExrStreamReader(Stream stream)
    {
        _nativeStream = new NativeStream(stream);

        var contextData = ExrContextInitializer.Default;
        contextData.UserData = _nativeStream;
        contextData.ReadFunc = &Read;
        // The string fills StartRead's file-name slot, while the bytes come through ReadFunc.
        Initialize("stream", contextData);
    }

    protected override void Dispose(bool disposing)
    {
        // Only the explicit dispose path releases the native stream; base.Dispose then finishes
        // the context.
        if (disposing && _nativeStream != null)
        {
            _nativeStream.Dispose();
            _nativeStream = null;
        }

        base.Dispose(disposing);
    }

    [UnmanagedCallersOnly(CallConvs = [typeof(CallConvCdecl)])]
    private static long Read(ExrContext* context, void* userData, void* buffer, ulong length, ulong offset, delegate* unmanaged[Cdecl]<ExrContext*, int, sbyte*, int> callback)
    {
        // Offset and length are narrowed to int, the error callback is not used, and
        // NativeStream.Read's result is passed back to the native side.
        return NativeStream.Read(userData, (int)offset, buffer, 0, (int)length);
    }
}
