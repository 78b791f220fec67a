/*
 * Lets the native writer target a managed Stream. The write callback stores bytes in a
 * NativeStream at the offsets it is given. Dispose rewinds that native stream and copies its whole
 * content into the managed stream before the base writer is disposed.
 */
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Eltador.OpenExr;

internal unsafe class ExrStreamWriter : ExrWriter
{
    private Stream? _managedStream;
    private NativeStream? _nativeStream;

    /// <summary>
    /// The native write callback writes into a native stream, which is copied into the managed
    /// stream on Dispose.
    /// </summary>
    public ExrStreamWriter(Stream stream)
    {
        _managedStream = stream;
        _nativeStream = new NativeStream();

        var contextData = ExrContextInitializer.Default;
        contextData.UserData = _nativeStream;
        contextData.WriteFunc = &Write;
        Initialize("stream", contextData, ExrDefaultWriteMode.WriteFileDirectly);
    }

    protected override void Dispose(bool disposing)
    {
        // The copy happens only on the explicit dispose path and only once, because both fields
        // are set to null afterwards. The managed stream itself is not disposed here.
        if (disposing && _nativeStream != null && _managedStream != null)
        {
            _nativeStream.Seek(0);
            _nativeStream.CopyTo(_managedStream);
            _nativeStream.Dispose();
            _nativeStream = null;
            _managedStream = null;
        }

        base.Dispose(disposing);
    }

    [UnmanagedCallersOnly(CallConvs = [typeof(CallConvCdecl)])]
    private static long Write(ExrContext* context, void* userData, void* buffer, ulong length, ulong offset, delegate* unmanaged[Cdecl]<ExrContext*, int, sbyte*, int> callback)
    {
        // Offset and length are narrowed to int, so the native stream is addressed with int
        // offsets.
        return NativeStream.Write(userData, (int)offset, buffer, 0, (int)length);
    }
}
